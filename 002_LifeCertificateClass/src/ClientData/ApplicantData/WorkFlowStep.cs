/*
 * Maps one row of the WorkFlowSteps table: a named move from one application status to another,
 * tied to a staff level, with flags for the final step and for required remarks.
 */
using LifeCertificateClass.Master;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("WorkFlowSteps")]
    public class WorkFlowStep
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public string? WorkFlowStepName { get; set; }
        public bool IsFinalStep { get; set; }
        public bool RemarksRequired { get; set; }
        [ForeignKey("StaffLevel")]
        public decimal StaffLevelId { get; set; }
        public StaffLevel? StaffLevel { get; set; }
        /// <summary>
        /// Two keys point at ApplicationStatus, so each ForeignKey attribute names its own
        /// navigation to keep the from pair and the to pair apart.
        /// </summary>
        [ForeignKey("FromApplicationStatus")]
        public decimal FromApplicationStatusId { get; set; }
        public ApplicationStatus? FromApplicationStatus { get; set; }
        [ForeignKey("ToApplicationStatus")]
        public decimal ToApplicationStatusId { get; set; }
        public ApplicationStatus? ToApplicationStatus { get; set; }
    }
}
