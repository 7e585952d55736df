// Stand-in for Syncfusion.Maui.Buttons.SfButton: a MAUI Button plus the members the app's XAML and
// styles set. ShowIcon, ImageSize and Stroke are kept but do not change the look.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Buttons;

public class SfButton : Button
{
    public static readonly BindableProperty ShowIconProperty =
        BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(SfButton), false);

    public static readonly BindableProperty ImageSizeProperty =
        BindableProperty.Create(nameof(ImageSize), typeof(double), typeof(SfButton), 0d);

    public static readonly BindableProperty StrokeProperty =
        BindableProperty.Create(nameof(Stroke), typeof(Brush), typeof(SfButton));

    public bool ShowIcon { get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value); }

    public double ImageSize { get => (double)GetValue(ImageSizeProperty); set => SetValue(ImageSizeProperty, value); }

    public Brush? Stroke { get => (Brush?)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }

    public double StrokeThickness { get => BorderWidth; set => BorderWidth = value; }
}
