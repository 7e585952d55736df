/*
 * Wraps a single applicant attachment so a bound view updates: assigning a new one raises
 * PropertyChanged, and Refresh raises it again for the current one.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class GuardianVoterIdCardBackViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _GuardianVoterIdCardBack;
        public ApplicantAttachment GuardianVoterIdCardBack
        {
            get => _GuardianVoterIdCardBack;
            set { _GuardianVoterIdCardBack = value; OnPropertyChanged(); }
        }

        public void Refresh()
        {
            // Needed when fields inside the existing attachment change, because the setter only
            // fires when the reference itself is assigned.
            OnPropertyChanged(nameof(GuardianVoterIdCardBack));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
