/*
 * Holds the flag behind a page's busy overlay. IsBusy starts false; each assignment raises
 * PropertyChanged with the name CallerMemberName supplies, so a bound overlay shows or hides at
 * once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// Whether a page's busy overlay shows.
    /// </summary>
    public class BusyIndicatorViewModel : INotifyPropertyChanged
    {
        private bool _IsBusy;
        public bool IsBusy
        {
            get => _IsBusy;
            set { _IsBusy = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
