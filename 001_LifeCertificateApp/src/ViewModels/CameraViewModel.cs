using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// State of a page's photo capture. Person is created once and never replaced, so bindings
    /// through it stay valid.
    /// </summary>
    public class CameraViewModel : INotifyPropertyChanged
    {
        private bool _IsCapturingPhoto;
        public bool IsCapturingPhoto
        {
            get => _IsCapturingPhoto;
            set { _IsCapturingPhoto = value; OnPropertyChanged(); }
        }

        public PersonViewModel Person { get; } = new PersonViewModel();

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
