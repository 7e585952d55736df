/*
 * Maps one row of the GuardianAttachments table: a document held for a guardian, with its number,
 * URL, expiry date and a reviewed flag, linked by foreign keys to the guardian, its attachment
 * type and its expiry type.
 */
using LifeCertificateClass.Master;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("GuardianAttachments")]
    public class GuardianAttachment
    {
        /// <summary>
        /// Identity column, so the database supplies the value when a row is inserted.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string? AttachmentNumber { get; set; }
        public string? AttachmentURL { get; set; }
        public bool Reviewed { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        [ForeignKey("Guardian")]
        public decimal GuardianId { get; set; }
        public Guardian? Guardian { get; set; }
        [ForeignKey("AttachmentType")]
        public decimal AttachmentTypeId { get; set; }
        public AttachmentType? AttachmentType { get; set; }
        [ForeignKey("ExpiryType")]
        public decimal ExpiryTypeId { get; set; }
        public ExpiryType? ExpiryType { get; set; }
    }
}
