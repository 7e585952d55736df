/*
 * Shows, in a data grid, the applications the backend holds for each applicant whose mobile number
 * equals the logged-in user's, taken from UserService. OnLoaded runs every time the page appears,
 * but only the first run fetches anything. That run lists the client's applicants, fetches the
 * applications of each matching one by UDID, and binds the accumulated list.
 */
using LifeCertificateApp.BusinessLogic.Services;
using Application = LifeCertificateClass.ClientData.ApplicantData.Plain.Application;
using LifeCertificateDA.ClientData.ApplicantData;
namespace LifeCertificateApp.UserPages;

/// <summary>
/// Lists the applications the backend holds for the applicants registered under the logged-in
/// mobile number.
/// </summary>
public partial class ViewHistory : ContentPage, IPageLifecycleAware
{
    private readonly UserService _UserService;
    public ViewHistory(UserService userService)
    {
        InitializeComponent();
        _UserService = userService;
        ViewModel = new ViewModels.MainViewModel();
        BindingContext = ViewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await OnLoaded();
    }
    public ViewModels.MainViewModel ViewModel { get; set; }
    private string ClientMobileNumber = "9999999999";
    /// <summary>
    /// Cleared before fetching, so later appearances only flash the shimmer and do not append the
    /// same applications to the list again.
    /// </summary>
    private bool FirstRun = true;
    private List<Application> Applications { get; set; } = new List<Application>();
    public async Task OnLoaded()
    {
        try
        {
            ShimmerLoading.IsVisible = true;
            if (FirstRun == true)
            {
                FirstRun = false;
                string mobileNumber = _UserService.GetData().MobileNumber;
                // ClientMobileNumber is the client key the backend filters by; mobileNumber then
                // picks the user's own applicants among the returned ones.
                foreach (var applicant in await ApplicantDA.GetAll(ClientMobileNumber))
                {
                    if (applicant.MobileNumber == mobileNumber)
                        Applications.AddRange(await ApplicationDA.GetAll(ClientMobileNumber, applicant.UDIDNumber));
                }
                dataGrid.ItemsSource = Applications;
                if (Applications.Count == 0)
                    await AlertHelper.ShowMessage("No Record Found!!!", MessageType.Info, 5);
            }
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error, 5);
        }
        finally
        {
            // In finally so the shimmer also hides after a failed fetch.
            ShimmerLoading.IsVisible = false;
        }
    }
}
