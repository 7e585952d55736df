/*
 * Flat view of one applicant attachment: its number, URL, expiry date and reviewed flag, with the
 * applicant, client, attachment type and expiry type given as display strings rather than keys.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class ApplicantAttachment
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
        public string? ClientMobileNumber { get; set; }
        public string? ClientName { get; set; }
        public string? AttachmentTypeName { get; set; }
        public string? ExpiryTypeName { get; set; }
    }
}
