/*
 * Wraps one GuardianAttachment for binding, and raises PropertyChanged under the property's name
 * on every assignment, even when the same value is assigned again.
 */
using LifeCertificateApp.ViewModels.Models;
using System.ComponentModel;

public class GuardianVoterIdCardViewModel : INotifyPropertyChanged
{
    private GuardianAttachment _GuardianVoterIdCard;

    public GuardianAttachment GuardianVoterIdCard
    {
        get => _GuardianVoterIdCard;
        set
        {
            _GuardianVoterIdCard = value;
            OnPropertyChanged(nameof(GuardianVoterIdCard));
        }
    }

    /// <summary>
    /// Raises the change event without replacing the value, so bindings reread an attachment whose
    /// contents changed in place.
    /// </summary>
    public void Refresh() => OnPropertyChanged(nameof(GuardianVoterIdCard));

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}
