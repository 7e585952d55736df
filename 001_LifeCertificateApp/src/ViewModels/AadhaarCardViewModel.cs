/*
 * Holds the applicant's Aadhaar card attachment for binding, null until a page sets it; each
 * assignment raises PropertyChanged with the name CallerMemberName supplies, so bound views
 * refresh.
 */
using LifeCertificateApp.ViewModels.Models;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The applicant's Aadhaar card attachment.
    /// </summary>
    public class AadhaarCardViewModel : INotifyPropertyChanged
    {
        private ApplicantAttachment _AadhaarCard;
        public ApplicantAttachment AadhaarCard
        {
            get => _AadhaarCard;
            set { _AadhaarCard = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
