/*
 * Holds one attachment for a view and raises PropertyChanged both when it is assigned and when
 * Refresh is called.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class UDIDCardBackViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _UDIDCardBack;
        public ApplicantAttachment UDIDCardBack
        {
            get => _UDIDCardBack;
            set { _UDIDCardBack = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Re-announces the current value, so views re-read fields that changed inside it.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(nameof(UDIDCardBack));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
