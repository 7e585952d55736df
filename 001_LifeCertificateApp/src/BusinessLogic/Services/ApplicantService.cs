/*
 * Keeps one plain Applicant object in memory for other code to set, read and reset. SetData with
 * null and ResetData both store a new empty Applicant, so GetData never returns null to its
 * callers.
 */
namespace LifeCertificateApp.BusinessLogic.Services
{
    public class ApplicantService
    {
        private LifeCertificateClass.ClientData.ApplicantData.Plain.Applicant _Applicant;
        
        public ApplicantService()
        {
            _Applicant = new();

        }

        public void SetData (LifeCertificateClass.ClientData.ApplicantData.Plain.Applicant Applicant)
        {
            _Applicant = Applicant ?? new();
        }

        public LifeCertificateClass.ClientData.ApplicantData.Plain.Applicant GetData ()
        {
            return _Applicant ?? new();
        }

        public void ResetData()
        {
            _Applicant = new();
        }

    }
}
