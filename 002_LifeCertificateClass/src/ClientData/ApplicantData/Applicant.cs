/*
 * Maps one applicant to the Applicants table, with personal, contact and bank details and keys
 * into client, demographic and master tables. Each relation pairs a non-nullable decimal key with
 * a nullable navigation, and the ForeignKey attribute names the navigation so the framework can
 * link the two. A query that does not load a relation leaves its navigation null, while the key
 * still holds the id.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Demographics;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("Applicants")]
    public class Applicant
    {
        /// <summary>
        /// The database assigns this identity value on insert, so a new instance holds 0 until it
        /// is saved.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? ApplicantName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public String? Address { get; set; }
        public String? MobileNumber { get; set; }
        public String? BankIFSCCode { get; set; }
        public String? BankName { get; set; }
        public String? BranchName { get; set; }
        public String? BankAcNo { get; set; }
        /// <summary>
        /// These booleans are false when a caller leaves them unset.
        /// </summary>
        public Boolean AnyBenifitAlreadyReceived { get; set; }
        public Boolean LocalResident { get; set; } 
        public String? FaceImage { get; set; }  
        public String? Embeddings { get; set; } 
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String? UDIDNumber { get; set; }
        public Decimal DisabilityPercentage { get; set; }

        /// <summary>
        /// Each key below is non-nullable, so every relation is required and an insert needs an
        /// existing row for each one.
        /// </summary>
        [ForeignKey("Client")]
        public decimal ClientId { get; set; }
        public Client? Client { get; set; }

        [ForeignKey("Salutation")]
        public decimal SalutationId { get; set; }
        public Salutation? Salutation { get; set; }

        [ForeignKey("Gender")]
        public decimal GenderId { get; set; }
        public Gender? Gender { get; set; }

        [ForeignKey("City")]
        public decimal CityId { get; set; }
        public City? City { get; set; }

        [ForeignKey("DisabilityType")]
        public decimal DisabilityTypeId { get; set; }
        public DisabilityType? DisabilityType { get; set; }

        [ForeignKey("Scheme")]
        public decimal SchemeId { get; set; }
        public Scheme? Scheme { get; set; }

        [ForeignKey("Purpose")]
        public decimal PurposeId { get; set; }
        public Purpose? Purpose { get; set; }
    }
}
