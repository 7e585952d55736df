/*
 * Flat view of one staff assignment on an application: the assigned staff member and their level,
 * who made the assignment, and the client, token, applicant name, address and UDID number, all as
 * display strings with timestamps.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class ApplicationStaff
    {
        public decimal Id { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? TokenNumber { get; set; }
        public string? ApplicantName { get; set; }
        public string? UDIDNumber { get; set; }
        public string? ApplicantAddress { get; set; }
        public string? StaffLevelName { get; set; }
        public string? StaffName { get; set; }
        public string? StaffMobileNumber { get; set; }
        public string? AssignedByStaffName { get; set; }
        public string? AssignedByStaffMobileNumber { get; set; }
    }
}
