using LifeCertificateApp.ViewModels;
using Syncfusion.Maui.Inputs;
using Syncfusion.Maui.Popup;
#if IOS || MACCATALYST
using Syncfusion.Maui.Core.Platform;
using UIKit;
#endif

namespace LifeCertificateApp.UserPages;

public partial class ViewLifeCertificate : ContentPage, IPageLifecycleAware
{
	public ViewLifeCertificate()
	{
		InitializeComponent();

#if IOS || MACCATALYST
		UIApplication.SharedApplication.SetStatusBarStyle(UIStatusBarStyle.DarkContent, true);
		DisplayCutoutPadding = DisplayCutoutPadding.Bottom;
#endif
		CustomPopup.YesBtnClicked = ReSubmitBtnClicked;
		CustomPopup.NoBtnClicked = NoBtnClicked;
	}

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
			messageLabel.SetBinding(Label.TextProperty, "GuardianVM.SuccessMessage");
			messageLabel.SetDynamicResource(Label.TextColorProperty, "TextColor");

			var messageLayout = new VerticalStackLayout
			{
				Padding = new Thickness(5),
				Margin = new Thickness(20, 0),
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			messageLayout.Children.Add(messageLabel);

			return new ScrollView
			{
				Content = messageLayout
			};
		});
	}
}
