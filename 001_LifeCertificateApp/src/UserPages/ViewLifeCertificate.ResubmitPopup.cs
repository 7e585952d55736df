using LifeCertificateApp.ViewModels;
using Syncfusion.Maui.Inputs;
using Syncfusion.Maui.Popup;

namespace LifeCertificateApp.UserPages;

public partial class ViewLifeCertificate : ContentPage, IPageLifecycleAware
{
	/// <summary>
	/// Yes on the re-submit popup submits again; No closes it.
	/// </summary>
	private void ReSubmitBtnClicked()
	{
		// OnClickSubmit is async void. It returns at its first await and reports the outcome
		// through MessageRaised, not here.
		CustomPopup.IsOpen = false;
		viewModel.OnClickSubmit();
	}

	private void NoBtnClicked() => CustomPopup.IsOpen = false;

	private static DataTemplate CreateSuccessMessageTemplate()
	{
		return new DataTemplate(() =>
		{
			var messageLabel = new Label
			{
				FontSize = 20,
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center
			};
			// The path runs through GuardianVM, so the popup's BindingContext must expose that
			// property.
			messageLabel.SetBinding(Label.TextProperty, "GuardianVM.SuccessMessage");
			// A dynamic resource lets the color follow theme changes at run time.
			messageLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");

			var messageLayout = new VerticalStackLayout
			{
				Padding = new Thickness(5),
				Margin = new Thickness(20, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			messageLayout.Children.Add(messageLabel);

			// The ScrollView lets a long message scroll instead of overflowing the popup.
			return new ScrollView
			{
				Content = messageLayout
			};
		});
	}
}
