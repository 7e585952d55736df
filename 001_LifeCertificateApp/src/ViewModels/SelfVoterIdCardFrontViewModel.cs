/*
 * A binding wrapper around a single attachment that notifies views when it is replaced and when
 * Refresh is called.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class SelfVoterIdCardFrontViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _SelfVoterIdCardFront;
        public ApplicantAttachment SelfVoterIdCardFront
        {
            get => _SelfVoterIdCardFront;
            // CallerMemberName supplies the property name to OnPropertyChanged; the event fires
            // even when the value is null or unchanged.
            set { _SelfVoterIdCardFront = value; OnPropertyChanged(); }
        }

        public void Refresh()
        {
            OnPropertyChanged(nameof(SelfVoterIdCardFront));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
