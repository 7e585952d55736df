/*
 * Holds the state of the person in front of the camera: whether the taken photo shows, whether the
 * start-camera button shows, and the photo itself. Each property starts false or null and raises
 * PropertyChanged on every assignment.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The person in front of the camera: the photo taken (a data URI), and which camera buttons
    /// show.
    /// </summary>
    public class PersonViewModel : INotifyPropertyChanged
    {
        private bool _IsShowPhoto;
        public bool IsShowPhoto
        {
            get => _IsShowPhoto;
            set { _IsShowPhoto = value; OnPropertyChanged(); }
        }

        private bool _IsCameraStartVisible;
        public bool IsCameraStartVisible
        {
            get => _IsCameraStartVisible;
            set { _IsCameraStartVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// SaveApplicantPhoto sets this to a JPEG data URI. LifeCertificateViewModel treats a null
        /// or empty value as no photo taken and will not submit.
        /// </summary>
        private string _PhotoBase64;
        public string PhotoBase64
        {
            get => _PhotoBase64;
            set { _PhotoBase64 = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
