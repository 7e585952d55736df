// Stand-in for Syncfusion.Maui.Toolkit.Shimmer.SfShimmer: a ContentView that shows its CustomView
// (the loading placeholder) while the page makes it visible. WaveColor is kept, not animated.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Toolkit.Shimmer;

public class SfShimmer : ContentView
{
    public static readonly BindableProperty WaveColorProperty =
        BindableProperty.Create(nameof(WaveColor), typeof(Color), typeof(SfShimmer));

    public Color? WaveColor { get => (Color?)GetValue(WaveColorProperty); set => SetValue(WaveColorProperty, value); }

    public View? CustomView { get => Content; set => Content = value; }
}
