// Stand-in for Syncfusion.Maui.Popup.SfPopup: a ContentView that is visible only while IsOpen. On
// opening it builds its content afresh: a header (HeaderTitle, and a close button when
// ShowCloseButton), then ContentTemplate's content or else Message, then FooterTemplate's content
// when ShowFooter. Closing (IsOpen = false, Dismiss or the close button) raises Closed.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Popup;

public class SfPopup : ContentView
{
    public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool),
        typeof(SfPopup), false, BindingMode.TwoWay, propertyChanged: (b, _, open) => ((SfPopup)b).OnIsOpenChanged((bool)open));

    public static readonly BindableProperty HeaderTitleProperty =
        BindableProperty.Create(nameof(HeaderTitle), typeof(string), typeof(SfPopup));

    public static readonly BindableProperty MessageProperty =
        BindableProperty.Create(nameof(Message), typeof(string), typeof(SfPopup));

    private TaskCompletionSource? closing;

    public SfPopup() => IsVisible = false;

    public event EventHandler? Closed;

    public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

    public string? HeaderTitle { get => (string?)GetValue(HeaderTitleProperty); set => SetValue(HeaderTitleProperty, value); }

    public string? Message { get => (string?)GetValue(MessageProperty); set => SetValue(MessageProperty, value); }

    public DataTemplate? ContentTemplate { get; set; }

    public DataTemplate? FooterTemplate { get; set; }

    public bool ShowHeader { get; set; } = true;

    public bool ShowFooter { get; set; }

    public bool ShowCloseButton { get; set; }

    /// <summary>
    /// StaysOpen is only stored, so nothing here closes the popup on a tap outside it, unlike
    /// Syncfusion's popup, which closes that way when StaysOpen is false.
    /// </summary>
    public bool StaysOpen { get; set; }

    public double HeaderHeight { get; set; } = -1;

    public void Show() => IsOpen = true;

    /// <summary>Opens the popup; the task completes when it is closed.</summary>
    public Task ShowAsync()
    {
        closing ??= new TaskCompletionSource();
        var closed = closing.Task;
        IsOpen = true;
        return closed;
    }

    public void Dismiss() => IsOpen = false;

    private void OnIsOpenChanged(bool open)
    {
        // The popup shows in its own place in the layout by turning IsVisible on, not laid over
        // the page as Syncfusion's popup is.
        IsVisible = open;
        Content = open ? Build() : null;
        if (open)
            return;
        Closed?.Invoke(this, EventArgs.Empty);
        var done = closing;
        closing = null;
        done?.SetResult();
    }

    private VerticalStackLayout Build()
    {
        var layout = new VerticalStackLayout();
        if (ShowHeader || ShowCloseButton)
        {
            var header = new Grid { HeightRequest = HeaderHeight };
            if (ShowHeader)
                header.Add(Bound(nameof(HeaderTitle)));
            if (ShowCloseButton)
                header.Add(new Button { Text = "X", HorizontalOptions = LayoutOptions.End, Command = new Command(Dismiss) });
            layout.Add(header);
        }
        layout.Add(ContentTemplate?.CreateContent() as View ?? Bound(nameof(Message)));
        if (ShowFooter && FooterTemplate?.CreateContent() is View footer)
            layout.Add(footer);
        return layout;
    }

    private Label Bound(string property)
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, new Binding(property, source: this));
        return label;
    }
}
