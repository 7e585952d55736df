/*
 * Exposes one attachment to data binding and raises PropertyChanged whenever it is replaced or
 * Refresh is called.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class GuardianVoterIdCardFrontViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _GuardianVoterIdCardFront;
        public ApplicantAttachment GuardianVoterIdCardFront
        {
            get => _GuardianVoterIdCardFront;
            // Raises the event on every assignment, even when the same instance or null is
            // assigned again; CallerMemberName fills in the property name.
            set { _GuardianVoterIdCardFront = value; OnPropertyChanged(); }
        }

        public void Refresh()
        {
            OnPropertyChanged(nameof(GuardianVoterIdCardFront));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
