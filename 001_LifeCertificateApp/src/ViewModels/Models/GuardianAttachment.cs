/*
 * Describes one guardian document by its type, number and expiry, all as strings, with the expiry
 * left unparsed.
 */
namespace LifeCertificateApp.ViewModels.Models
{
    public class GuardianAttachment
    {
        public string ExpiryDate { get; set; }
        public string AttachmentNumber { get; set; }

        public string AttachmentTypeName { get; set; }
        public string ExpiryTypeName { get; set; }
    }
}
