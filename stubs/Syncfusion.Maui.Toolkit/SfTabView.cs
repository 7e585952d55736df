// Stand-in for Syncfusion.Maui.Toolkit.TabView: SfTabView shows a row of header buttons (one per
// SfTabItem's Header) above its items, of which only the one at SelectedIndex is visible. Every
// item stays in the tree, so its bindings and names work while hidden. A header tap sets SelectedIndex.
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Toolkit.TabView;

[ContentProperty(nameof(Items))]
public class SfTabView : ContentView
{
    public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex),
        typeof(double), typeof(SfTabView), 0d, BindingMode.TwoWay, propertyChanged: (b, _, _) => ((SfTabView)b).ShowSelection());

    private readonly HorizontalStackLayout headers = [];
    private readonly Grid pages = [];

    public SfTabView()
    {
        Content = new VerticalStackLayout { headers, pages };
        Items.CollectionChanged += (_, _) => Render();
    }

    public double SelectedIndex { get => (double)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }

    public ObservableCollection<SfTabItem> Items { get; } = [];

    private void Render()
    {
        headers.Clear();
        pages.Clear();
        foreach (var item in Items)
        {
            var index = pages.Count;
            var header = new Button { Command = new Command(() => SelectedIndex = index) };
            header.SetBinding(Button.TextProperty, new Binding(nameof(SfTabItem.Header), source: item));
            headers.Add(header);
            pages.Add(item);
        }
        ShowSelection();
    }

    private void ShowSelection()
    {
        for (var i = 0; i < Items.Count; i++)
            Items[i].IsVisible = i == (int)SelectedIndex;
    }
}

/// <summary>One tab: its Header text and its Content.</summary>
[ContentProperty(nameof(Content))]
public class SfTabItem : ContentView
{
    public static readonly BindableProperty HeaderProperty =
        BindableProperty.Create(nameof(Header), typeof(string), typeof(SfTabItem));

    public string? Header { get => (string?)GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
}
