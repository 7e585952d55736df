/*
 * Maps one document to the Documents table, storing its number, name, description and URL with
 * required keys to its type, its status and a staff member. Plain.Document turns these keys into
 * names and adds client fields that this entity does not hold directly.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.ClientData.StaffData;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData
{
    [Table("Documents")]
    public class Document
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? DocumentNumber { get; set; }
        public String? DocumentName { get; set; }
        public String? DocumentDescription { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String? DocumentUrl { get; set; }

        /// <summary>
        /// Each key is non-nullable, so each relation is required.
        /// </summary>
        [ForeignKey("DocumentType")]
        public decimal DocumentTypeId { get; set; }
        public DocumentType? DocumentType { get; set; }

        [ForeignKey("DocumentStatus")]
        public decimal DocumentStatusId { get; set; }
        public DocumentStatus? DocumentStatus { get; set; }

        [ForeignKey("Staff")]
        public decimal StaffId { get; set; }
        public Staff? Staff { get; set; }
    }
}
