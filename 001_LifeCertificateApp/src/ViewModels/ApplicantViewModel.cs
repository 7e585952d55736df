/*
 * Holds the applicant being registered for binding. Applicant starts as an empty instance rather
 * than null, so bindings to its members have a target; replacing it raises PropertyChanged with
 * the name CallerMemberName supplies.
 */
using LifeCertificateApp.ViewModels.Models;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// The applicant being registered.
    /// </summary>
    public class ApplicantViewModel : INotifyPropertyChanged
    {
        private Applicant _Applicant = new Applicant();
        public Applicant Applicant
        {
            get => _Applicant;
            set { _Applicant = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
