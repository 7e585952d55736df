// Stands in for CommunityToolkit.Maui.Views.Popup: a ContentView (Content is inherited) that can
// be closed. Nothing here shows popups, so closing has nothing to undo.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public class Popup : ContentView
{
    public virtual Task CloseAsync(CancellationToken token = default) => Task.CompletedTask;
}
