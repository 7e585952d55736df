namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// Lets a registration view model ask its page to close.
    /// </summary>
    public class ApplicantFullRegistrationViewModel
    {
        public event Action CloseRequested;
    }
}
