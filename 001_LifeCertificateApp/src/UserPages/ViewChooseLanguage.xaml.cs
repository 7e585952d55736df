/*
 * Lets the user choose a display language, then opens the mobile number page with the same
 * UserService. A new MainViewModel becomes the binding context, and each segment selection maps
 * its label to a culture name passed to the view model's Localization.
 */
using LifeCertificateApp.BusinessLogic.Services;
namespace LifeCertificateApp.UserPages;

public partial class ViewChooseLanguage : ContentPage
{
    private readonly UserService _userService;
    public ViewChooseLanguage(UserService userService)
    {
        InitializeComponent();
        try
        {
            _userService = userService;
            ViewModel = new ViewModels.MainViewModel();
            BindingContext = ViewModel;
        }
        catch (Exception)
        {
            throw;
        }
    }

    public ViewModels.MainViewModel ViewModel { get; set; }

    private void LanguageSegment_SelectionChanged(object sender, Syncfusion.Maui.Toolkit.SegmentedControl.SelectionChangedEventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        if (e.NewIndex.HasValue)
        {
            // A null ItemsSource or an out-of-range index yields an empty string, which matches no
            // case, so the culture is left unchanged.
            string selectedValue = (LanguageSegment.ItemsSource as IList<string>)?.ElementAtOrDefault(e.NewIndex.Value) ?? string.Empty;
            Console.WriteLine("Selected: " + selectedValue);
            switch (selectedValue)
            {
                case "English":
                    ViewModel.Localization?.UpdateCulture("en-US");
                    break;
                case "हिंदी":
                    ViewModel.Localization?.UpdateCulture("hi-IN");
                    break;
                case "मराठी":
                    ViewModel.Localization?.UpdateCulture("mr-IN");
                    break;
            }
        }
        ShimmerLoading.IsVisible = false;
    }
    private async void ButtonNextPage_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        // The loader stays visible until the push completes; the service is handed on so the next
        // page shares it.
        await Navigation.PushAsync(new ViewMobileNumber(_userService));
        ShimmerLoading.IsVisible = false;
    }
}
