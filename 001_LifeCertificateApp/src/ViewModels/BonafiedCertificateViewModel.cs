/*
 * Holds the bonafide certificate attachment for binding, null until a page sets it. The setter
 * stores the value and raises PropertyChanged with the name CallerMemberName supplies, without
 * comparing it to the old value, so every assignment refreshes bound views.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The bonafide certificate attachment.
    /// </summary>
    public class BonafiedCertificateViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _BonafiedCertificate;
        public ApplicantAttachment BonafiedCertificate
        {
            get => _BonafiedCertificate;
            set { _BonafiedCertificate = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
