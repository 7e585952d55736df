// Stand-in for Syncfusion.Maui.Inputs.SfComboBox: a MAUI Picker. DisplayMemberPath names the item
// property shown, Text is the shown text of the selected item ("" with none), a new ItemsSource
// starts with no selection, and every change of the selection (a pick, or SelectedIndex,
// SelectedItem or ItemsSource set by code) raises SelectionChanged.
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Inputs;

public class SfComboBox : Picker
{
    public static readonly BindableProperty DropDownBackgroundProperty =
        BindableProperty.Create(nameof(DropDownBackground), typeof(Brush), typeof(SfComboBox));

    public static readonly BindableProperty SelectedDropDownItemBackgroundProperty =
        BindableProperty.Create(nameof(SelectedDropDownItemBackground), typeof(Brush), typeof(SfComboBox));

    public SfComboBox() => SelectedIndexChanged += (_, _) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());

    public event EventHandler<SelectionChangedEventArgs>? SelectionChanged;

    public string? DisplayMemberPath
    {
        get => (ItemDisplayBinding as Binding)?.Path;
        set => ItemDisplayBinding = value is null ? null : new Binding(value);
    }

    public string Text => SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : string.Empty;

    protected override void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName == ItemsSourceProperty.PropertyName)
            SelectedIndex = -1;
    }

    public Brush? DropDownBackground
    {
        get => (Brush?)GetValue(DropDownBackgroundProperty);
        set => SetValue(DropDownBackgroundProperty, value);
    }

    public Brush? SelectedDropDownItemBackground
    {
        get => (Brush?)GetValue(SelectedDropDownItemBackgroundProperty);
        set => SetValue(SelectedDropDownItemBackgroundProperty, value);
    }
}

public class SelectionChangedEventArgs : EventArgs;
