/*
 * Bundles an applicant's flat record with its attachments, one guardian and that guardian's
 * attachments; every part is nullable.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class ApplicantFull
    {
        public Applicant? Applicant { get; set; }
        public List<ApplicantAttachment>? ApplicantAttachments { get; set; }
        public Guardian? Guardian { get; set; }
        public List<GuardianAttachment>? GuardianAttachments { get; set; }
    }
}
