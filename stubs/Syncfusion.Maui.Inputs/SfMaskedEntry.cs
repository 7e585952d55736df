// Stand-in for Syncfusion.Maui.Inputs.SfMaskedEntry: a MAUI Entry whose Text is kept in the shape of
// its Mask. Text holds the typed characters, the mask's literals and PromptChar in every position
// not yet filled ("45_" for mask "000", "15/08/1990" for "00/00/0000"); it is "" while nothing is
// typed. Value always equals Text, so the app strips the prompt characters from either.
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Inputs;

public enum MaskedEntryMaskType { Simple }

public class SfMaskedEntry : Entry
{
    public static readonly BindableProperty MaskProperty = BindableProperty.Create(nameof(Mask), typeof(string),
        typeof(SfMaskedEntry), propertyChanged: (b, _, _) => ((SfMaskedEntry)b).Remask());

    public static readonly BindableProperty MaskTypeProperty = BindableProperty.Create(nameof(MaskType),
        typeof(MaskedEntryMaskType), typeof(SfMaskedEntry), MaskedEntryMaskType.Simple);

    public static readonly BindableProperty PromptCharProperty =
        BindableProperty.Create(nameof(PromptChar), typeof(char), typeof(SfMaskedEntry), '_');

    public static readonly BindableProperty HidePromptOnLeaveProperty =
        BindableProperty.Create(nameof(HidePromptOnLeave), typeof(bool), typeof(SfMaskedEntry), false);

    public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(object),
        typeof(SfMaskedEntry), string.Empty, BindingMode.TwoWay,
        coerceValue: (b, value) => ((SfMaskedEntry)b).ApplyMask(value?.ToString()),
        propertyChanged: (b, _, value) =>
        {
            var entry = (SfMaskedEntry)b;
            entry.Text = (string)value;
            entry.ValueChanged?.Invoke(entry, new MaskedEntryValueChangedEventArgs(value));
        });

    public SfMaskedEntry() => Text = string.Empty;

    /// <summary>Raised when Value (and so Text) changes.</summary>
    public event EventHandler<MaskedEntryValueChangedEventArgs>? ValueChanged;

    /// <summary>0 and 9: a digit; L and ?: a letter; A and a: a letter or digit; &amp;: any character; anything else: itself.</summary>
    public string? Mask { get => (string?)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }

    public MaskedEntryMaskType MaskType
    {
        get => (MaskedEntryMaskType)GetValue(MaskTypeProperty);
        set => SetValue(MaskTypeProperty, value);
    }

    public char PromptChar { get => (char)GetValue(PromptCharProperty); set => SetValue(PromptCharProperty, value); }

    public bool HidePromptOnLeave
    {
        get => (bool)GetValue(HidePromptOnLeaveProperty);
        set => SetValue(HidePromptOnLeaveProperty, value);
    }

    public object? Value { get => GetValue(ValueProperty); set => SetValue(ValueProperty, value); }

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName != TextProperty.PropertyName)
            return;
        var masked = ApplyMask(Text);
        if (masked != Text)
            Text = masked;
        else
            Value = masked;
    }

    private void Remask() => Text = ApplyMask(Text);

    /// <summary>
    /// Puts the typed characters of text into the mask's positions in order: a mask literal typed in
    /// its place is taken as it is, a character that fits no position is dropped, and PromptChar
    /// stands for an empty position.
    /// </summary>
    private string ApplyMask(string? text)
    {
        text ??= string.Empty;
        if (string.IsNullOrEmpty(Mask))
            return text;
        var result = new StringBuilder();
        var filled = false;
        var next = 0;
        foreach (var slot in Mask)
        {
            var fits = Rule(slot);
            if (fits is null)
            {
                result.Append(slot);
                if (next < text.Length && text[next] == slot)
                    next++;
                continue;
            }
            while (next < text.Length && text[next] != PromptChar && !fits(text[next]))
                next++;
            var typed = next < text.Length ? text[next++] : PromptChar;
            filled |= typed != PromptChar;
            result.Append(typed);
        }
        return filled ? result.ToString() : string.Empty;
    }

    /// <summary>Which characters the mask position takes; null when the position is a literal.</summary>
    private static Func<char, bool>? Rule(char slot) => slot switch
    {
        '0' or '9' => char.IsDigit,
        'L' or '?' => char.IsLetter,
        'A' or 'a' => char.IsLetterOrDigit,
        '&' => _ => true,
        _ => null,
    };
}

public class MaskedEntryValueChangedEventArgs(object? newValue) : EventArgs
{
    public object? NewValue { get; } = newValue;
}
