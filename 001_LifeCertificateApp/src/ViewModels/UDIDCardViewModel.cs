/*
 * Wraps one attachment for binding, with change notification on set and on Refresh. Its attachment
 * type comes from ViewModels.Models, not from the ClientData namespace that the front and back
 * view models use.
 */
using LifeCertificateApp.ViewModels.Models;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    public class UDIDCardViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _UDIDCard;
        public ApplicantAttachment UDIDCard
        {
            get => _UDIDCard;
            set { _UDIDCard = value; OnPropertyChanged(); }
        }

        public void Refresh()
        {
            OnPropertyChanged(nameof(UDIDCard));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
