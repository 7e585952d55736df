/*
 * Records one status change of an application in the ApplicationHistories table: the staff member,
 * the status the application left, the status it entered, and remarks. One application can have
 * many history rows, so ordering them by CreationDate gives the application's trail, while the
 * application row itself holds only one status.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("ApplicationHistories")]
    public class ApplicationHistory
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? Remarks { get; set; }
        public String? TransNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        [ForeignKey("Staff")]
        public decimal StaffId { get; set; }
        public StaffData.Staff? Staff { get; set; }

        /// <summary>
        /// The key sits on the history side, so each history row belongs to exactly one
        /// application.
        /// </summary>
        [ForeignKey("Application")]
        public decimal ApplicationId { get; set; }
        public Application? Application { get; set; }

        /// <summary>
        /// Both status keys point at the same table; each attribute names its own navigation, so the
        /// two relations stay apart.
        /// </summary>
        [ForeignKey("FromApplicationStatus")]
        public decimal FromApplicationStatusId { get; set; }
        public ApplicationStatus? FromApplicationStatus { get; set; }

        [ForeignKey("ToApplicationStatus")]
        public decimal ToApplicationStatusId { get; set; }
        public ApplicationStatus? ToApplicationStatus { get; set; }
    }
}
