/*
 * Maps one applicant's attachment to the ApplicantAttachments table and links it to its applicant,
 * an attachment type and an expiry type. Each link is a decimal key whose ForeignKey attribute
 * names the matching navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("ApplicantAttachments")]
    public class ApplicantAttachment
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        /// <summary>
        /// Non-nullable, so the date holds DateTime.MinValue when no caller sets it.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public String? AttachmentNumber { get; set; }
        public String? AttachmentURL { get; set; }
        /// <summary>
        /// New rows start as false.
        /// </summary>
        public Boolean Reviewed { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        
        [ForeignKey("Applicant")]
        public decimal ApplicantId { get; set; }
        public Applicant? Applicant { get; set; }

        [ForeignKey("AttachmentType")]
        public decimal AttachmentTypeId { get; set; }
        public AttachmentType? AttachmentType { get; set; }

        [ForeignKey("ExpiryType")]
        public decimal ExpiryTypeId { get; set; }
        public ExpiryType? ExpiryType { get; set; }
    }
}
