/*
 * Maps one application to the Applications table and ties it, through required decimal keys, to
 * the applicant who holds it, a status and a staff member. The row keeps a single status key.
 * ApplicationHistory rows point back here to record each change from one status to another.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("Applications")]
    public class Application
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? TokenNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String? PhotoURL { get; set; }
        public String? OldTokenNumber { get; set; }
        public String? MonthName { get; set; }

        [ForeignKey("Applicant")]
        public decimal ApplicantId { get; set; }
        public Applicant? Applicant { get; set; }

        [ForeignKey("ApplicationStatus")]
        public decimal ApplicationStatusId { get; set; }
        public ApplicationStatus? ApplicationStatus { get; set; }

        /// <summary>
        /// Staff lives in the StaffData namespace, which is why the type name is qualified.
        /// </summary>
        [ForeignKey("Staff")]
        public decimal StaffId { get; set; }
        public StaffData.Staff? Staff { get; set; }
    }
}
