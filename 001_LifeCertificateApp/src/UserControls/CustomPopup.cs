/*
 * A yes/no popup: its footer holds two buttons, labelled from the localized strings, that run
 * whichever YesBtnClicked or NoBtnClicked action the caller has set.
 */
using LifeCertificateApp.Resources.Localization;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Popup;

namespace LifeCertificateApp.UserControls
{
    /// <summary>
    /// A popup asking yes or no: its footer's buttons call YesBtnClicked and NoBtnClicked.
    /// </summary>
    public class CustomPopup : SfPopup
    {
        public Action YesBtnClicked { get; set; }
        public Action NoBtnClicked { get; set; }

        public CustomPopup()
        {
            ShowFooter = true;
            // The handlers read the Action properties only when a button is clicked, so actions
            // set after construction still take effect; with no action set, a click does nothing.
            FooterTemplate = new DataTemplate(() =>
            {
                var yesButton = new SfButton { Text = Strings.Yes };
                yesButton.Clicked += (s, e) => YesBtnClicked?.Invoke();
                var noButton = new SfButton { Text = Strings.No };
                noButton.Clicked += (s, e) => NoBtnClicked?.Invoke();
                return new HorizontalStackLayout { HorizontalOptions = LayoutOptions.Center, Spacing = 10, Children = { yesButton, noButton } };
            });
        }
    }
}
