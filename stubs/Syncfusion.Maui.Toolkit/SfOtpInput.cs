// Stand-in for Syncfusion.Maui.Toolkit.OtpInput.SfOtpInput: a MAUI Entry whose Value is its Text,
// at most Length characters, hidden when Type is Password.
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Toolkit.OtpInput;

public enum OtpInputType { Number, Password }

public class SfOtpInput : Entry
{
    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(string),
        typeof(SfOtpInput), null, BindingMode.TwoWay, propertyChanged: (b, _, value) => ((SfOtpInput)b).Text = (string?)value);

    public string? Value { get => (string?)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

    public double Length { get => MaxLength; set => MaxLength = (int)value; }

    /// <summary>
    /// Number only turns password masking off here and letters are still taken, unlike Syncfusion,
    /// whose Number type takes digits only.
    /// </summary>
    public OtpInputType Type
    {
        get => IsPassword ? OtpInputType.Password : OtpInputType.Number;
        set => IsPassword = value == OtpInputType.Password;
    }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == TextProperty.PropertyName)
            Value = Text;
    }
}
