/*
 * Serves as a home screen whose six button handlers each open another page by pushing it onto the
 * navigation stack and passing along the UserService received by the constructor. Every handler
 * follows the same steps: show a shimmer overlay, yield briefly, build and push the page, report
 * any exception as an error alert, and hide the overlay in finally. The page binds to a
 * MainViewModel created in the constructor.
 */
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.Services;
using System.Threading.Tasks;

namespace LifeCertificateApp.UserPages;

public partial class ViewNewHomePage : ContentPage
{

    /// <summary>
    /// This page does not call the service itself; it only hands it to each page it opens.
    /// </summary>
    private readonly UserService _UserService;

    public MainViewModel ViewModel { get; set; }

    private User CurrentUser = new User();

    public ViewNewHomePage(UserService userService)
    {
        InitializeComponent();

        _UserService = userService;

        ViewModel = new MainViewModel();

        // BindingContext keeps this instance, so assigning a different ViewModel later would not
        // rebind the XAML.
        BindingContext = ViewModel;

    }

    private async void btnNewRegistration_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        // Awaiting the delay yields to the UI thread so the overlay can be drawn before the new
        // page is built.
        await Task.Delay(100);
        try
        {

            // The registration page is the only one given a second service, and a new
            // ApplicantFullService is created on each click.
            ApplicantFullService applicantFullService = new ApplicantFullService();
            var page = new ViewApplicantFullRegistration(_UserService, applicantFullService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            // The handler is async void, so an exception not caught here would not reach any
            // caller.
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            // Runs after PushAsync completes or fails, so the overlay is hidden in both cases.
            ShimmerLoading.IsVisible = false;
        }
    }

    private async void btnLifeCertificate_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        await Task.Delay(100);
        try
        {
            var page = new ViewLifeCertificate(_UserService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

    private async void btnHistory_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        await Task.Delay(100);
        try
        {
            var page = new ViewHistory(_UserService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

    private async void btnHelp_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        await Task.Delay(100);
        try
        {
            var page = new ViewHelpPage(_UserService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

    private async void btnAbout_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        await Task.Delay(100);
        try
        {
            var page = new ViewAbout(_UserService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

    private async void btnDocument_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        await Task.Delay(100);
        try
        {
            // A new ViewDocuments is built on each click, so no page instance is reused between
            // visits.
            var page = new ViewDocuments(_UserService);
            await Navigation.PushAsync(page);
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

}
