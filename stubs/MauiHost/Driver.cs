// Stands in for a person's hands and eyes on the phone: runs the typed commands of the host
// against the real pages, finding views by their x:Name in the current page's name scope.
using System.Collections;
using System.Reflection;
using System.Text;
using CommunityToolkit.Maui.Views;

namespace MauiHost;

public sealed class Driver
{
    public static readonly string[] Commands = ["show", "set NAME TEXT", "select NAME INDEX", "check NAME true|false",
        "tap NAME", "tab NAME INDEX", "camera FILE", "back", "wait MS", "quit"];
    static readonly string[] Titles = ["[Error] ", "[Success] ", "[Information] ", "[Alert] ", "[Toast] "];
    static NoticeWriter? tee;
    int shownNotices, errorsSeen;

    public Window Window { get; }
    public UiLoop Loop => HeadlessPlatform.Loop;
    /// <summary>Console lines written by AlertHelper and Toast since start, oldest first.</summary>
    public List<string> Notices => tee!.Lines;

    Driver(Window window) { Window = window; errorsSeen = Loop.Errors.Count; }

    /// <summary>Launches the app (MauiProgram.CreateMauiApp) with the headless platform part.</summary>
    public static Driver Start()
    {
        if (tee == null) Console.SetOut(tee = new NoticeWriter(Console.Out, line => Titles.Any(line.StartsWith)));
        lock (tee.Lines) tee.Lines.Clear();
        return new Driver(HeadlessPlatform.Launch(LifeCertificateApp.MauiProgram.CreateMauiApp));
    }

    /// <summary>The page a person sees: the top modal, else the window's page, through navigation pages.</summary>
    public Page Current => Loop.Invoke(() => Top(Window.Page!.Navigation.ModalStack.LastOrDefault() ?? Window.Page!));
    static Page Top(Page p) => p is NavigationPage n ? Top(n.CurrentPage) : p;

    public T View<T>(string name) where T : class => Loop.Invoke(() => (Current.FindByName(name) as T)
        ?? throw new ArgumentException($"no {typeof(T).Name} named '{name}' on {Current.GetType().Name}"));

    /// <summary>Runs one command line on the UI thread, lets the app settle and returns what to print.</summary>
    public string Execute(string line)
    {
        var parts = line.Trim().Split(' ', 3);
        string Arg(int i) => parts.Length > i ? parts[i] : throw new ArgumentException($"'{parts[0]}' needs more arguments");
        try
        {
            switch (parts[0])
            {
                case "": return "";
                case "show": Loop.Settle(waitsForPerson: PopupOpen); return Loop.Invoke(Show);
                case "wait": Thread.Sleep(int.Parse(Arg(1))); break;
                case "camera": CameraView.NextCaptureFile = Path.GetFullPath(Arg(1)); return "";
                case "set": Loop.Invoke(() => SetText(Find(Arg(1)), parts.Length > 2 ? parts[2] : "")); break;
                case "select" or "tab": Loop.Invoke(() => Set(Find(Arg(1)), "SelectedIndex", int.Parse(Arg(2)))); break;
                case "check": Loop.Invoke(() => Set(Find(Arg(1)), "IsChecked", bool.Parse(Arg(2)))); break;
                case "tap": Loop.Invoke(() => Tap(Find(Arg(1)))); break;
                case "back": Loop.Invoke(Back); break;
                default: return $"! unknown command '{parts[0]}'; commands: {string.Join(", ", Commands)}";
            }
            var settled = Loop.Settle(waitsForPerson: PopupOpen);
            lock (Loop.Errors)
                if (Loop.Errors.Count > errorsSeen)
                    return "! the app failed (unhandled): " + Loop.Errors[(errorsSeen = Loop.Errors.Count) - 1].Message;
            return settled ? "" : "! the app is still busy";
        }
        catch (Exception e)
        {
            return "! " + (e is TargetInvocationException { InnerException: { } inner } ? inner.Message : e.Message);
        }
    }

    Element Find(string name) => Current.FindByName(name) as Element
        ?? throw new ArgumentException($"no view named '{name}' on {Current.GetType().Name}");

    static void Set(object view, string property, object value) =>
        (view.GetType().GetProperty(property) ?? throw new ArgumentException($"{view.GetType().Name} has no {property}"))
            .SetValue(view, value);

    /// <summary>Types into the view: its Text, else its Value or Date (converted from the text).</summary>
    static void SetText(Element view, string text)
    {
        var p = new[] { "Text", "Value", "Date" }.Select(view.GetType().GetProperty).FirstOrDefault(p => p?.CanWrite == true)
            ?? throw new ArgumentException($"{view.GetType().Name} takes no text");
        var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
        // The whole text goes in with one assignment, so an Entry raises TextChanged once and
        // never Completed; typing on a phone raises TextChanged for each key and Completed on the
        // return key.
        p.SetValue(view, type == typeof(string) || type == typeof(object) ? text : Convert.ChangeType(text, type));
    }

    /// <summary>A button click, else the view's first tap gesture (TapGestureRecognizer.SendTapped is internal).</summary>
    static void Tap(Element view)
    {
        // SendClicked raises Clicked and runs the Command, but not Pressed or Released, which a
        // finger's touch on a phone also raises.
        if (view is Button b) { b.SendClicked(); return; }
        if (view is ImageButton ib) { ((IButtonController)ib).SendClicked(); return; }
        // Only the first TapGestureRecognizer fires, and its NumberOfTapsRequired is not checked,
        // so one tap command also fires a double-tap recognizer; a view with no recognizer of its
        // own throws here.
        var tap = (view as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault()
            ?? throw new ArgumentException($"{view.GetType().Name} '{view.StyleId}' cannot be tapped");
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)!
            .Invoke(tap, [view, null]);
    }

    /// <summary>The current page's open popup (a view with IsOpen true), if any.</summary>
    Element? OpenPopup() => Tree(Current).FirstOrDefault(e => e.GetType().GetProperty("IsOpen")?.GetValue(e) is true);
    bool PopupOpen() => Loop.Invoke(() => OpenPopup() is { } popup && popup.GetType().GetMethod("ShowAsync") != null);

    /// <summary>The phone's back button: it closes an open popup, else the page may handle it, else the top page is popped.</summary>
    void Back()
    {
        if (OpenPopup() is { } popup) { Set(popup, "IsOpen", false); return; }
        var nav = Window.Page!.Navigation;
        var top = nav.ModalStack.LastOrDefault();
        if (top != null) { if (!top.SendBackButtonPressed()) nav.PopModalAsync(); }
        else if (!Window.Page.SendBackButtonPressed()) throw new InvalidOperationException("nothing to go back to");
    }

    string Show()
    {
        var page = Current;
        var sb = new StringBuilder($"page {page.GetType().Name} \"{page.Title}\"\n");
        var texts = new List<string>();
        var popups = new List<string>();
        var tree = (NavigationPage.GetTitleView(page) is { } title ? Tree(title) : []).Concat(Tree(page)).Distinct();
        foreach (var e in tree)
        {
            if (!string.IsNullOrEmpty(e.StyleId) && page.FindByName(e.StyleId) == e)
            {
                var open = e.GetType().GetProperty("IsOpen")?.GetValue(e) is true;
                if (open) popups.Add($"{e.StyleId} {Describe(e)}");
                var state = Describe(e) + (Visible(e) || open ? "" : " hidden");
                sb.Append($"  {e.StyleId,-24} {e.GetType().Name,-20} {state.TrimStart()}\n");
            }
            else if (e is Label { Text: { Length: > 0 } text } && Visible(e)) texts.Add(text);
        }
        sb.Append($"texts: {string.Join(" | ", texts)}\n");
        sb.Append($"popups: {(popups.Count > 0 ? string.Join("; ", popups) : "none")}\n");
        lock (Notices)
        {
            sb.Append($"notices: {(Notices.Count > shownNotices ? string.Join(" ", Notices.Skip(shownNotices)) : "none new")}");
            shownNotices = Notices.Count;
        }
        return sb.ToString();
    }

    static IEnumerable<Element> Tree(Element root) =>
        new[] { root }.Concat(((IVisualTreeElement)root).GetVisualChildren().OfType<Element>().SelectMany(Tree));

    static bool Visible(Element e) => e is not VisualElement v || v.IsVisible && (e.Parent == null || Visible(e.Parent));

    /// <summary>The values a person reads off a view: text, value, selection, check, date, enabled.</summary>
    static string Describe(Element e)
    {
        var parts = new List<string>();
        foreach (var name in new[] { "Text", "Value", "HeaderTitle", "Message", "SelectedIndex", "IsChecked", "Date" })
        {
            if (e.GetType().GetProperty(name) is not { } p || p.GetIndexParameters().Length > 0) continue;
            var v = p.GetValue(e);
            if (v is null && name != "Text" || name == "Value" && $"{v}" == $"{(e as InputView)?.Text}") continue;
            parts.Add(v is string or null ? $"{name}=\"{v}\"" : $"{name}={v}");
            if (name == "SelectedIndex" && e.GetType().GetProperty("ItemsSource")?.GetValue(e) is IEnumerable items)
            {
                var list = items.Cast<object>().ToList();
                parts.Add(list.All(i => i is string) ? $"[{string.Join("|", list)}]" : $"({list.Count} items)");
            }
        }
        if (e is ItemsView { ItemsSource: IEnumerable shown }) parts.Add($"[{string.Join(" | ", shown.Cast<object>())}]");
        if (e is VisualElement { IsEnabled: false }) parts.Add("disabled");
        return string.Join(" ", parts);
    }
}

/// <summary>Passes console output through and keeps the lines that match as notices.</summary>
sealed class NoticeWriter(TextWriter inner, Func<string, bool> isNotice) : TextWriter
{
    readonly StringBuilder line = new();
    public List<string> Lines { get; } = new();
    public override Encoding Encoding => inner.Encoding;

    public override void Write(char c) { inner.Write(c); Track(c); }
    public override void Write(char[] buffer, int index, int count) => Write(new string(buffer, index, count));
    public override void Write(string? s) { inner.Write(s); foreach (var c in s ?? "") Track(c); }

    void Track(char c)
    {
        if (c != '\n') { line.Append(c); return; }
        var text = line.ToString().TrimEnd('\r');
        line.Clear();
        if (isNotice(text)) lock (Lines) Lines.Add(text);
    }

    public override void Flush() => inner.Flush();
}
