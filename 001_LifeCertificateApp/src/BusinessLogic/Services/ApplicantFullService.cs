/*
 * Holds one ApplicantFull object in memory so other code can store, read back or clear it. A null
 * passed to SetData is swapped for a new empty instance, so GetData never returns null.
 */
namespace LifeCertificateApp.BusinessLogic.Services
{
    public class ApplicantFullService
    {
        private ViewModels.Models.ApplicantFull _ApplicantFull;

        public ApplicantFullService()
        {
            _ApplicantFull = new();
        }

        public void SetData(ViewModels.Models.ApplicantFull ApplicantFull)
        {
            _ApplicantFull = ApplicantFull ?? new();
        }

        public ViewModels.Models.ApplicantFull GetData()
        {
            return _ApplicantFull ?? new();
        }

        public void ResetData()
        {
            _ApplicantFull = new();
        }
    }
}
