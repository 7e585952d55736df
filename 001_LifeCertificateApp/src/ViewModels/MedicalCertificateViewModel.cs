/*
 * Holds one attachment for a bound view and raises PropertyChanged on each assignment and on each
 * Refresh call.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class MedicalCertificateViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _MedicalCertificate;
        public ApplicantAttachment MedicalCertificate
        {
            get => _MedicalCertificate;
            set { _MedicalCertificate = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Lets callers announce edits made inside the current attachment; it raises the event
        /// without replacing anything.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(nameof(MedicalCertificate));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
