/*
 * Flat summary of an application's staffing, with a name and mobile number for each of three
 * levels side by side, one assigning staff member, and the client, token and applicant details; it
 * has no Id or timestamps.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class ApplicationStaffFull
    {
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? TokenNumber { get; set; }
        public string? ApplicantName { get; set; }
        public string? ApplicantAddress { get; set; }
        public string? UDIDNumber { get; set; }
        public string? StaffLevel1Name { get; set; }
        public string? StaffLevel1MobileNumber { get; set; }
        public string? StaffLevel2Name { get; set; }
        public string? StaffLevel2MobileNumber { get; set; }
        public string? StaffLevel3Name { get; set; }
        public string? StaffLevel3MobileNumber { get; set; }
        public string? AssignedByStaffName { get; set; }
        public string? AssignedByStaffMobileNumber { get; set; }
    }
}
