/*
 * Holds the bank passbook attachment for binding, null until set; each assignment raises
 * PropertyChanged, even one that repeats the current value, with the property name filled in by
 * CallerMemberName.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The bank passbook attachment.
    /// </summary>
    public class BankPassbookViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _BankPassbook;
        public ApplicantAttachment BankPassbook
        {
            get => _BankPassbook;
            set { _BankPassbook = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
