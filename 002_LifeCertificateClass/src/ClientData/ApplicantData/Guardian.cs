/*
 * Maps one row of the Guardians table: a guardian's name and mobile number, linked by foreign keys
 * to one applicant and one relation, with creation and last-update timestamps.
 */
using LifeCertificateClass.Master;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("Guardians")]
    public class Guardian
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public string? GuardianName { get; set; }
        public string? MobileNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        /// <summary>
        /// The attribute names the Applicant navigation below, so the key and that property stay
        /// paired.
        /// </summary>
        [ForeignKey("Applicant")]
        public decimal ApplicantId { get; set; }
        public Applicant? Applicant { get; set; }
        [ForeignKey("Relation")]
        public decimal RelationId { get; set; }
        public Relation? Relation { get; set; }
    }
}
