/*
 * Shows a PDF passed in as a stream and lets the user either go back or save the applicant record
 * that came with it. Save first checks connectivity, then inserts the record through
 * ApplicantFullDA and shows a popup on success. Closing that popup swaps the app's main page for a
 * fresh home page built with the same user service. A loading shimmer is shown while each action
 * runs.
 */
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using LifeCertificateClass.Services;
using LifeCertificateDA.ClientData.ApplicantData;
using Application = Microsoft.Maui.Controls.Application;

namespace LifeCertificateApp.UserPages;

public partial class PdfViewerSavePage : ContentPage
{
    /// <summary>
    /// Set once in the constructor and submitted as it is when Save is tapped.
    /// </summary>
    private ApplicantFull _applicantFull;
    private readonly UserService _UserService;
    public MainViewModel ViewModel { get; set; }
    User CurrentUser = new User();

    public PdfViewerSavePage(UserService userService, Stream pdfStream, ApplicantFull applicantFull)
    {
        InitializeComponent();
        _UserService = userService; 
        ViewModel = new MainViewModel();
        BindingContext = ViewModel;


        ShimmerLoading.IsVisible = true;

        // A null stream leaves the viewer empty, while Save still submits the record.
        if (pdfStream != null)
        {
            this.PdfViewer.LoadDocument(pdfStream);
        }

        _applicantFull = applicantFull;

        ShimmerLoading.IsVisible = false;
    }

    private async void OnCloseClicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;

        await Navigation.PopAsync();
        ShimmerLoading.IsVisible = false;
    }

    private async void popupMessage_Closed(object sender, EventArgs e)
    {
       
        // Replacing MainPage instead of popping drops the whole navigation stack, including this
        // page, so the user cannot go back to the saved record.
        Application.Current.MainPage = new NavigationPage(new ViewNewHomePage(_UserService))
        {
            BarBackgroundColor = Color.FromArgb("#4CAF50"),
            BarTextColor = Colors.White
        };
    }

    private async void ButtonSave_Clicked(object sender, EventArgs e)
    {
        try
        {
            ShimmerLoading.IsVisible = true;
            if (await BusinessLogic.CheckInternet.IsAvailable())
            {
                var response = await ApplicantFullDA.Insert(_applicantFull);
                // Only a non-null Applicant in the response counts as success; a null one shows
                // the error message and inserts nothing else.
                if (response.Applicant != null)
                {
                    await popupMessage.ShowAsync();
                }
                else
                {
                    await AlertHelper.ShowMessage(
                     message: "Error Occurred While Saving Record!!!",
                     type: MessageType.Error
                     );
                    return;
                }
            }
            else
            {
                await AlertHelper.ShowMessage(
                    message: "Check Your Internet Connection!!!",
                    type: MessageType.Info
                    );
                // Returning here still runs the finally block, so the shimmer is hidden.
                return;
            }

            ShimmerLoading.IsVisible = false;
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(
                message: ex.Message, type: MessageType.Error
                );
        }
        finally
        {
            // Runs on every path, including the early returns and caught exceptions, so the
            // shimmer never stays visible.
            ShimmerLoading.IsVisible = false;
        }
    }
}
