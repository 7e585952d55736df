/*
 * Caps entry text at 30 characters and builds a popup footer whose button closes PdfPopup.
 */
using LifeCertificateApp.Classes;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.Toolkit.TextInputLayout;

namespace LifeCertificateApp.UserPages
{
    public partial class ViewLifeCertificate : ContentPage, IPageLifecycleAware
    {
        #region Limit Input Length
        /// <summary>
        /// A 31-character value is rejected: the old text is restored and the change cancelled; 30
        /// or fewer pass.
        /// </summary>
        private void NameEntry_ValueKeyPressedEventHandler(object? sender, TextInputValueKeyPressedEventArgs e)
        {
            // Without a new value there is nothing to measure.
            if (e.NewTextValue == null)
                return;

            // Reject if more than 30 chars
            if (e.NewTextValue.Length > 30)
            {
                if (sender is SfTextInputLayout layout &&
                    layout.Content is InputView inputView)
                {
                    // Restored only when the sender wraps an InputView; otherwise just the cancel
                    // flag applies.
                    inputView.Text = e.OldTextValue;
                }
                e.Cancel = true;
            }
        }
        #endregion

        #region Popup Footer Template
        // Centered footer with a localized cancel button that closes the popup
        private DataTemplate CreateClosePopupFooterTemplate()
        {
            // The factory runs per footer instance, so each gets its own button and Clicked
            // subscription.
            return new DataTemplate(() =>
            {
                var footerLayout = new HorizontalStackLayout
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Spacing = 10
                };

                var closeButton = new SfButton
                {
                    StyleId = "ButtonClose",
                    ImageSource = ImageSource.FromFile("cancel.png")
                };
                // Resolved against the inherited binding context's Localization.Cancel value.
                closeButton.SetBinding(SfButton.TextProperty, "Localization.Cancel");
                closeButton.Clicked += ClosePopup_Clicked;

                footerLayout.Children.Add(closeButton);
                return footerLayout;
            });
        }
        #endregion

        /// <summary>
        /// Used as the Clicked handler of each footer button.
        /// </summary>
        private void ClosePopup_Clicked(object? sender, EventArgs e) => PdfPopup.IsOpen = false;
    }
}
