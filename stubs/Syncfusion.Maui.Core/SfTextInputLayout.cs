// Stand-in for Syncfusion.Maui.Core.SfTextInputLayout: a ContentView holding one input view. The
// hint and container settings are kept as the app's XAML and styles set them; they do not draw.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Core;

public enum ContainerType { Filled, Outlined }

[ContentProperty(nameof(Content))]
public class SfTextInputLayout : ContentView
{
    public static readonly BindableProperty HintProperty =
        BindableProperty.Create(nameof(Hint), typeof(string), typeof(SfTextInputLayout));

    public static readonly BindableProperty ContainerTypeProperty =
        BindableProperty.Create(nameof(ContainerType), typeof(ContainerType), typeof(SfTextInputLayout), ContainerType.Filled);

    public static readonly BindableProperty OutlineCornerRadiusProperty =
        BindableProperty.Create(nameof(OutlineCornerRadius), typeof(double), typeof(SfTextInputLayout), 0d);

    public static readonly BindableProperty StrokeProperty =
        BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(SfTextInputLayout));

    public static readonly BindableProperty ContainerBackgroundProperty =
        BindableProperty.Create(nameof(ContainerBackground), typeof(Brush), typeof(SfTextInputLayout));

    public string? Hint { get => (string?)GetValue(HintProperty); set => SetValue(HintProperty, value); }

    public ContainerType ContainerType
    {
        get => (ContainerType)GetValue(ContainerTypeProperty);
        set => SetValue(ContainerTypeProperty, value);
    }

    public double OutlineCornerRadius
    {
        get => (double)GetValue(OutlineCornerRadiusProperty);
        set => SetValue(OutlineCornerRadiusProperty, value);
    }

    public Color? Stroke { get => (Color?)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }

    public Brush? ContainerBackground
    {
        get => (Brush?)GetValue(ContainerBackgroundProperty);
        set => SetValue(ContainerBackgroundProperty, value);
    }
}
