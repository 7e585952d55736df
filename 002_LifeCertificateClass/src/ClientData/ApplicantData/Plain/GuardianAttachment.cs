/*
 * Flat view of one guardian attachment: number, URL, expiry date and reviewed flag, with the
 * guardian, its applicant and client, the attachment type and the expiry type given as display
 * strings in place of the table entity's foreign keys.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class GuardianAttachment
    {
        public decimal Id { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string? AttachmentNumber { get; set; }
        public string? AttachmentURL { get; set; }
        public bool Reviewed { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string? ApplicantName { get; set; }
        public string? UDIDNumber { get; set; }
        public string? GuardianName { get; set; }
        public string? GuardianMobileNumber { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? ClientName { get; set; }
        public string? AttachmentTypeName { get; set; }
        public string? ExpiryTypeName { get; set; }
    }
}
