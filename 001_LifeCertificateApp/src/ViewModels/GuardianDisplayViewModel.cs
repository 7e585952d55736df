/*
 * Holds the guardian shown with a minor's registration, null until a page sets it. Replacing
 * Guardian raises PropertyChanged named by CallerMemberName; changes made inside the Guardian
 * object raise nothing here.
 */
using LifeCertificateApp.ViewModels.Models;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The guardian shown with a minor's registration.
    /// </summary>
    public class GuardianDisplayViewModel : INotifyPropertyChanged
    {
        private Guardian _Guardian;
        public Guardian Guardian
        {
            get => _Guardian;
            set { _Guardian = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
