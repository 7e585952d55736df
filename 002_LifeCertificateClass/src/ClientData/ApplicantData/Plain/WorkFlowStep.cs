/*
 * Flat view of a workflow step: its name and its final-step and remarks-required flags, with the
 * from and to statuses and the staff level given as names.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class WorkFlowStep
    {
        public decimal Id { get; set; }
        public string? WorkFlowStepName { get; set; }
        public bool IsFinalStep { get; set; }
        public bool RemarksRequired { get; set; }
        public string? FromApplicationStatusName { get; set; }
        public string? ToApplicationStatusName { get; set; }
        public string? StaffLevelName { get; set; }
    }
}
