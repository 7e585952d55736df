// Stand-in for Syncfusion.Maui.Toolkit.SegmentedControl: SfSegmentedControl shows one button per
// item of ItemsSource; a tap sets SelectedIndex, and every change of SelectedIndex (tap or code)
// raises SelectionChanged. The selected segment takes SelectionIndicatorSettings' colours.
using System.Collections;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syncfusion.Maui.Toolkit.SegmentedControl;

public enum SelectionIndicatorPlacement { Fill }

public class SfSegmentedControl : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
        typeof(IEnumerable), typeof(SfSegmentedControl), propertyChanged: (b, _, _) => ((SfSegmentedControl)b).Render());

    public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex),
        typeof(int?), typeof(SfSegmentedControl), null, BindingMode.TwoWay,
        propertyChanged: (b, _, index) => ((SfSegmentedControl)b).OnSelectedIndexChanged((int?)index));

    private readonly HorizontalStackLayout segments = [];

    public SfSegmentedControl() => Content = segments;

    public event EventHandler<SelectionChangedEventArgs>? SelectionChanged;

    public IEnumerable? ItemsSource { get => (IEnumerable?)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

    public int? SelectedIndex { get => (int?)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

    public double SegmentHeight { get; set; } = -1;

    public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; } = new();

    public SegmentTextStyle TextStyle { get; set; } = new();

    /// <summary>
    /// SegmentHeight and TextStyle are read only here, so changing them after ItemsSource is set
    /// has no effect until ItemsSource is set again.
    /// </summary>
    private void Render()
    {
        segments.Clear();
        foreach (var item in ItemsSource ?? Array.Empty<object>())
        {
            var index = segments.Count;
            segments.Add(new Button
            {
                Text = item?.ToString(),
                HeightRequest = SegmentHeight,
                FontSize = TextStyle.FontSize,
                FontFamily = TextStyle.FontFamily,
                Command = new Command(() => SelectedIndex = index),
            });
        }
        ShowSelection();
    }

    private void OnSelectedIndexChanged(int? index)
    {
        ShowSelection();
        SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(index));
    }

    private void ShowSelection()
    {
        for (var i = 0; i < segments.Count; i++)
        {
            var segment = (Button)segments[i];
            var selected = i == SelectedIndex;
            segment.Background = selected ? SelectionIndicatorSettings.Background : null;
            segment.TextColor = selected ? SelectionIndicatorSettings.TextColor : null;
        }
    }
}

public class SelectionIndicatorSettings
{
    /// <summary>
    /// Placement is stored but never read: the selected segment always takes a fill of Background,
    /// while Syncfusion also offers border placements.
    /// </summary>
    public SelectionIndicatorPlacement SelectionIndicatorPlacement { get; set; }

    public Brush? Background { get; set; }

    public Color? TextColor { get; set; }
}

public class SegmentTextStyle
{
    public double FontSize { get; set; } = 14;

    public string? FontFamily { get; set; }
}

public class SelectionChangedEventArgs(int? newIndex) : EventArgs
{
    public int? NewIndex { get; } = newIndex;
}
