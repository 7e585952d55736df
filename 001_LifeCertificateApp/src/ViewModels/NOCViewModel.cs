/*
 * Exposes one attachment to data binding; setting it or calling Refresh raises PropertyChanged
 * with the property's name.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class NOCViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _NOC;
        public ApplicantAttachment NOC
        {
            get => _NOC;
            // There is no equality check, so reassigning the same object still notifies bound
            // views.
            set { _NOC = value; OnPropertyChanged(); }
        }

        public void Refresh()
        {
            OnPropertyChanged(nameof(NOC));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
