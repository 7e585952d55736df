/*
 * Holds the text of the registration form's eligibility note for binding; Message starts null, and
 * each assignment raises PropertyChanged, named by CallerMemberName, so the shown note follows the
 * latest text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// Text of the registration form's eligibility note.
    /// </summary>
    public class BottomSheetViewModel : INotifyPropertyChanged
    {
        private string _Message;
        public string Message
        {
            get => _Message;
            set { _Message = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
