/*
 * Extends the partial Application class with display strings: client, applicant and staff names
 * and mobile numbers, the applicant's address and UDID number, and the status name.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public partial class Application
    {
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? ApplicantName { get; set; }
        public string? UDIDNumber { get; set; }
        public string? ApplicantAddress { get; set; }
        public string? ApplicationStatusName { get; set; }
        public string? StaffName { get; set; }
        public string? StaffMobileNumber { get; set; }
    }
}
