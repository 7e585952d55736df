/*
 * Lists a client's active documents in a grid and opens a tapped one as a PDF. When the page
 * appears, OnLoaded fetches the documents by mobile number and status once, guarded by FirstRun,
 * and binds them to the grid while a shimmer placeholder shows. Tapping a row fetches that
 * document again by its number, turns its base64 content into a stream through Base64ToStream and
 * pushes a PdfViewerPage with it. A failure at any of these steps shows an error alert.
 */
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using LifeCertificateClass.ClientData.Plain;
using LifeCertificateClass.Services;
using LifeCertificateDA.ClientData;
namespace LifeCertificateApp.UserPages;


public partial class ViewDocuments : ContentPage, IPageLifecycleAware
{
    private readonly UserService _UserService;
    public ViewDocuments(UserService userService)
    {
        InitializeComponent();
        _UserService = userService;
        // The shared MainViewModel also carries camera state, so photo capture and its start
        // button are turned off here.
        ViewModel = new ViewModels.MainViewModel();
        BindingContext = ViewModel;
        ViewModel.CameraVM.IsCapturingPhoto = false;
        ViewModel.CameraVM.Person.IsCameraStartVisible = false;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await OnLoaded();
    }
    private User CurrentUser = new User();
    public ViewModels.MainViewModel ViewModel { get; set; }
    private string ClientName = "";
    private string ClientMobileNumber = "9999999999";
    /// <summary>
    /// Becomes false only after a fetch succeeds, so later appearances keep the grid as it is,
    /// while a failed fetch leaves it true and the next appearance tries again.
    /// </summary>
    private bool FirstRun = true;
    private List<Document> Documents { get; set; }
    private ApplicantFull CurrentApplicant { get; set; }
    public async Task OnLoaded()
    {
        try
        {
            ShimmerLoading.IsVisible = true;
            if (FirstRun == true)
            {
                Documents = await DocumentDA.GetAllByStatus(ClientMobileNumber, "Active");
                dataGrid.ItemsSource = Documents;
                FirstRun = false;
            }
            ShimmerLoading.IsVisible = false;
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error, 5);
        }
        finally
        {
            // Also hides the shimmer on the error path, after the alert has been awaited.
            ShimmerLoading.IsVisible = false;
        }
    }
    private async void dataGrid_CellTapped(object sender, Syncfusion.Maui.DataGrid.DataGridCellTappedEventArgs e)
    {
        Document Resolution = e.RowData as Document;

        if (Resolution != null && Resolution.Id > 0)
        {
            // The returned record's DocumentUrl holds the base64 content that is decoded below.
            Document Doc = await DocumentDA.GetByValue(ClientMobileNumber, Resolution.DocumentNumber);
            // An Id of zero or less is treated as not found.
            if (Doc.Id > 0)
            {
                Stream pdfstream = Base64ToStream(Doc.DocumentUrl);
                if (pdfstream != null)
                {
                    // Kept at zero so the viewer reads the PDF from its first byte.
                    pdfstream.Position = 0; // Reset stream position
                    await Navigation.PushAsync(new PdfViewerPage(pdfstream));

                }
                else
                {
                    await AlertHelper.ShowMessage("PDF not Available!!!", MessageType.Error, 5);
                }
            }
            else
            {
                await AlertHelper.ShowMessage("Error Loading PDF!!!", MessageType.Error, 5);
            }

        }
        else
        {
            await AlertHelper.ShowMessage("Error Loading PDF!!!", MessageType.Error, 5);
        }
    }

    /// <summary>
    /// Accepts raw base64 or a data URI; everything after the first comma is decoded. Returns
    /// null for a missing payload or text that is not valid base64.
    /// </summary>
    public static Stream Base64ToStream(string base64WithHeader)
    {
        if (string.IsNullOrEmpty(base64WithHeader)) return null;
        // Remove the metadata if present (e.g. "data:application/pdf;base64,")
        string base64 = base64WithHeader.Contains(",")
            ? base64WithHeader.Substring(base64WithHeader.IndexOf(",") + 1)
            : base64WithHeader;

        // A payload of 8 base64 characters decodes to 6 bytes, because every 4 characters carry 3
        // bytes.
        byte[] fileBytes;
        try { fileBytes = Convert.FromBase64String(base64); }
        catch (FormatException) { return null; }
        return new MemoryStream(fileBytes);
    }
    private async void popupMessage_Closed(object sender, EventArgs e)
    {
        // Closing the message popup also pops this page off the navigation stack.
        await Navigation.PopAsync();
    }

    private void ClosePopup_Clicked(object sender, EventArgs e)
    {
        // Only hides the popup, and the page stays on the stack.
        PdfPopup.IsOpen = false;
    }
}
