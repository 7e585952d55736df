/*
 * Keeps one attachment for a bound view and announces it through PropertyChanged when it is set
 * and when Refresh asks views to re-read it.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class IncomeCertificateViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _IncomeCertificate;
        public ApplicantAttachment IncomeCertificate
        {
            get => _IncomeCertificate;
            set { _IncomeCertificate = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Call this after changing the attachment's own fields, which the setter cannot see.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(nameof(IncomeCertificate));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
