// Stand-in for Syncfusion.Maui.Buttons.SfCheckBox: a MAUI CheckBox that also raises StateChanged.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Buttons;

public class SfCheckBox : CheckBox
{
    public SfCheckBox() => CheckedChanged += (_, e) => StateChanged?.Invoke(this, new StateChangedEventArgs(e.Value));

    /// <summary>Raised whenever IsChecked changes, by a tap or by code.</summary>
    public event EventHandler<StateChangedEventArgs>? StateChanged;
}

public class StateChangedEventArgs(bool? isChecked) : EventArgs
{
    public bool? IsChecked { get; } = isChecked;
}
