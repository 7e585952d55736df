/*
 * Carries a client mobile number, a UDID number and an applicant image string together.
 */
namespace LifeCertificateClass.ClientData.ApplicantData
{
    public class RecFace
    {
        public string? ClientMobileNumber { get; set; }
        public string? UDIDNumber { get; set; }
        public string? ApplicantImage { get; set; }
    }
}
