// Stand-in for Syncfusion.Maui.Toolkit.BottomSheet.SfBottomSheet: a ContentView whose content (the
// sheet) is visible only while IsOpen; Show() opens it.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Toolkit.BottomSheet;

public class SfBottomSheet : ContentView
{
    public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool),
        typeof(SfBottomSheet), false, BindingMode.TwoWay, propertyChanged: (b, _, open) => ((SfBottomSheet)b).IsVisible = (bool)open);

    public SfBottomSheet() => IsVisible = false;

    public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

    public void Show() => IsOpen = true;
}
