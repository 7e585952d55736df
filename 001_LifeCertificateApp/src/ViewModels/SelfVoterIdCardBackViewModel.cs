/*
 * Carries one attachment for a bound page. The setter raises PropertyChanged on every assignment,
 * and Refresh raises it again for the same object.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class SelfVoterIdCardBackViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _SelfVoterIdCardBack;
        public ApplicantAttachment SelfVoterIdCardBack
        {
            get => _SelfVoterIdCardBack;
            set { _SelfVoterIdCardBack = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Use this after editing the attachment's properties in place, since those edits never
        /// pass through the setter.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(nameof(SelfVoterIdCardBack));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
