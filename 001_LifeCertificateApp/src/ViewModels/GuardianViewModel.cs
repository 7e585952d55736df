/*
 * Holds the boolean flags and the success text that a registration form binds to in order to show
 * or hide its parts. Every property is field-backed, starts false or null, and raises
 * PropertyChanged, named through CallerMemberName, on each assignment. Nothing here ties the flags
 * together: setting IsAdult does not change IsGuardianVisible, and setting IsErrorVisible does not
 * change IsNoErrorVisible.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// Flags of the registration form: adult or minor (guardian shown), which school document is
    /// asked, whether the UDID card expires, and which result panel shows.
    /// </summary>
    public class GuardianViewModel : INotifyPropertyChanged
    {
        private bool _IsGuardianVisible;
        public bool IsGuardianVisible
        {
            get => _IsGuardianVisible;
            set { _IsGuardianVisible = value; OnPropertyChanged(); }
        }

        private bool _IsAdult;
        public bool IsAdult
        {
            get => _IsAdult;
            set { _IsAdult = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// BonafiedRequired and NOCRequired are independent, so both can be true or both false at
        /// once.
        /// </summary>
        private bool _BonafiedRequired;
        public bool BonafiedRequired
        {
            get => _BonafiedRequired;
            set { _BonafiedRequired = value; OnPropertyChanged(); }
        }

        private bool _NOCRequired;
        public bool NOCRequired
        {
            get => _NOCRequired;
            set { _NOCRequired = value; OnPropertyChanged(); }
        }

        private bool _IsCardExpire;
        public bool IsCardExpire
        {
            get => _IsCardExpire;
            set { _IsCardExpire = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Both result panels start hidden, and making one visible leaves the other as it was.
        /// </summary>
        private bool _IsNoErrorVisible;
        public bool IsNoErrorVisible
        {
            get => _IsNoErrorVisible;
            set { _IsNoErrorVisible = value; OnPropertyChanged(); }
        }

        private bool _IsErrorVisible;
        public bool IsErrorVisible
        {
            get => _IsErrorVisible;
            set { _IsErrorVisible = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// SuccessMessage starts null, so a bound label stays empty until the form sets a result
        /// text.
        /// </summary>
        private string _SuccessMessage;
        public string SuccessMessage
        {
            get => _SuccessMessage;
            set { _SuccessMessage = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
