/*
 * Builds a reusable list-cell template that shows each bound item as red, word-wrapped text.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LifeCertificateApp.UserPages
{
    public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
    {
        // Create a template for wrapped text
        private static DataTemplate CreateTextTemplate()
        {
            // The factory runs for each cell created, so every row gets its own Label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    TextColor = Colors.Red,
                    FontSize = 14,
                    Margin = new Thickness(10, 5),
                    LineBreakMode = Microsoft.Maui.LineBreakMode.WordWrap
                };
                // The "." path binds the whole item, not a property of it.
                label.SetBinding(Label.TextProperty, ".");
                // A ViewCell wraps the label because cell-based lists expect cells.
                return new ViewCell { View = label };
            });
        }
    }
}
