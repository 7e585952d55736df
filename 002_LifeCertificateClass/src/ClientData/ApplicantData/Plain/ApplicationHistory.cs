/*
 * Flat view of one history entry for an application: remarks and a transaction number, the staff
 * member, client, applicant and token number as strings, and the names of the statuses it moved
 * from and to.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class ApplicationHistory
    {
        public decimal Id { get; set; }
        public string? Remarks { get; set; }
        public string? TransNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string? StaffName { get; set; }
        public string? StaffMobileNumber { get; set; }
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? ApplicantName { get; set; }
        public string? UDIDNumber { get; set; }
        public string? TokenNumber { get; set; }
        public string? FromApplicationStatusName { get; set; }
        public string? ToApplicationStatusName { get; set; }
    }
}
