/*
 * Describes one attachment by its type, number and expiry, all kept as strings with no parsing or
 * checks.
 */
namespace LifeCertificateApp.ViewModels.Models
{
    public class ApplicantAttachment
    {
        public string ExpiryDate { get; set; }
        public string AttachmentNumber { get; set; }
        

        public string AttachmentTypeName { get; set; }
        public string ExpiryTypeName { get; set; }
    }
}
