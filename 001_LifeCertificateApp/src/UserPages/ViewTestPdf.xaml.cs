/*
 * Shows a test page that turns generated applicant-preview PDF output into an on-screen popup.
 * Clicking generate builds sample applicant and attachment records, awaits a preview PDF stream
 * from PdfGenerator, rewinds it, stores it on the view model's PdfVM and opens the popup. The
 * popup stays open until the close button sets IsOpen back to false.
 */
using System;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Media;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Maui.Popup;
using Syncfusion.Pdf;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.ClientData.ApplicantData.Plain;

namespace LifeCertificateApp.UserPages;

public partial class ViewTestPdf : ContentPage
{
    public MainViewModel ViewModel { get; set; }

    public ViewTestPdf()
    {
        InitializeComponent();
        // The same view model instance is the binding context, so values set on ViewModel later
        // are what the page's bindings see.
        ViewModel = new MainViewModel();
        BindingContext = ViewModel;
    }

    private async void OnGeneratePdfClicked(object sender, EventArgs e)
    {
        // Create sample data
        var applicantData = new Applicant
        {
            ApplicantName = "Demo Applicant",
            SalutationName = "Mr.",
            GenderName = "Male",
            DateOfBirth = new DateTime(1980, 5, 15),
            Address = "10, Example Street, Pune",
            MobileNumber = "9000000001",
            BankIFSCCode = "SBIN0001234",
            BankName = "State Bank of India",
            BranchName = "Pune Main",
            BankAcNo = "123456789012",
            AnyBenifitAlreadyReceived = true,
            DisabilityPercentage = 40,
            UDIDNumber = "MH123456789",
            ClientName = "DemoClient",
            ClientMobileNumber = "9000000002",
            CountryName = "India",
            StateName = "Maharashtra",
            CityName = "Pune",
            DisabilityTypeName = "Locomotor",
            SchemeName = "Special Aid",
            DepartmentName = "Social Welfare",
            PurposeName = "Assistance",
            CreationDate = DateTime.Now,
            LastUpdateDate = DateTime.Now,
            FaceImage = ""
        };

        var attachments = new List<ApplicantAttachment>
        {
            new ApplicantAttachment { AttachmentTypeName = "Aadhaar Card", AttachmentNumber = "1234 5678 9012", ExpiryDate = DateTime.Now.AddYears(10), AttachmentURL = "", ExpiryTypeName="Permanent" }
        };

        // Combines the sample applicant with its single Aadhaar attachment into one ApplicantFull
        // record.
        var fullData = new ApplicantFull();
        fullData.Applicant = applicantData;
        fullData.ApplicantAttachments = attachments;

        try
        {
            // Generate PDF stream
            var pdfStream = await PdfGenerator.GenerateApplicantPreviewPdfStream();


            // Bind to view model
            pdfStream.Position = 0; // reset
            // The stream is rewound first so that whatever reads it from the view model starts at
            // the first byte.
            ViewModel.PdfVM.PdfStream = pdfStream;

            // Show popup
            PdfPopup.IsOpen = true;
        }
        catch (Exception)
        {
            // A bare throw keeps the original stack trace. In an async void handler the exception
            // then surfaces on the UI synchronization context.
            throw;
        }
    }

    private SfPdfViewer FindPdfViewerInsidePopup()
    {
        // Search inside popup's ContentTemplate
        var grid = PdfPopup.ContentTemplate.CreateContent() as Grid;

        if (grid != null)
        {
            // Only direct children of a Grid root are searched, so a nested viewer or a non-Grid
            // root yields null.
            return grid.Children.OfType<SfPdfViewer>().FirstOrDefault();
        }
        return null;
    }

    private void ClosePopup_Clicked(object sender, EventArgs e)
    {
        PdfPopup.IsOpen = false;
    }
}
