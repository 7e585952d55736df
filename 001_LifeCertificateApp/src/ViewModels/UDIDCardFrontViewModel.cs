/*
 * Exposes a single attachment to bindings and announces each assignment and each Refresh through
 * PropertyChanged.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class UDIDCardFrontViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _UDIDCardFront;
        public ApplicantAttachment UDIDCardFront
        {
            get => _UDIDCardFront;
            set { _UDIDCardFront = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Needed after in-place edits to the attachment, which the setter never sees; no new value
        /// is stored.
        /// </summary>
        public void Refresh()
        {
            OnPropertyChanged(nameof(UDIDCardFront));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
