using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    /// <summary>
    /// One status change of an application, recording who made it and from and to which status.
    /// </summary>
    [Table("ApplicationHistories")]
    public class ApplicationHistory
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? Remarks { get; set; }
        public String? TransNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        [ForeignKey("Staffs")]
        public decimal StaffId { get; set; }
        public ClientData.StaffData.Staff? Staff { get; set; }

        [ForeignKey("Applications")]
        public decimal ApplicationId { get; set; }
        public Application? Application { get; set; }

        /// <summary>
        /// Both status keys name the same table, so the two navigations cannot be told apart by the
        /// attribute alone.
        /// </summary>
        [ForeignKey("ApplicationStatuses")]
        public decimal FromApplicationStatusId { get; set; }
        public ApplicationStatus? FromApplicationStatus { get; set; }

        [ForeignKey("ApplicationStatuses")]
        public decimal ToApplicationStatusId { get; set; }
        public ApplicationStatus? ToApplicationStatus { get; set; }
    }
}
