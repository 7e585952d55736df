/*
 * Wraps one ApplicantAttachment for binding, and raises PropertyChanged under the property's name
 * on every assignment, even when the same value is assigned again.
 */
using System.ComponentModel;

public class SelfVoterIdCardViewModel : INotifyPropertyChanged
{
    private LifeCertificateApp.ViewModels.Models.ApplicantAttachment _SelfVoterIdCard;

    public LifeCertificateApp.ViewModels.Models.ApplicantAttachment SelfVoterIdCard
    {
        get => _SelfVoterIdCard;
        set
        {
            _SelfVoterIdCard = value;
            OnPropertyChanged(nameof(SelfVoterIdCard));
        }
    }

    /// <summary>
    /// Raises the change event without replacing the value, so bindings reread an attachment whose
    /// contents changed in place.
    /// </summary>
    public void Refresh() => OnPropertyChanged(nameof(SelfVoterIdCard));

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
