// The life-certificate job (ViewLifeCertificate) and the pages home lists beside it (history,
// documents, help, about), driven through the real pages against the stand-in server.
using System.Globalization;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.UserPages;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using LifeCertificateDA.ClientData.ApplicantData;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SkiaSharp;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Maui.Popup;
using Xunit;

namespace LifeCertificateApp.Tests;

/// <summary>
/// Exercises the life-certificate flow and the history, documents, help and about pages end to end.
/// Each test gets a fresh AppHarness, so the app and StubServer start before it runs. The test then
/// drives the pages with host commands and checks the page shown, view properties, the last notice
/// and what the DA classes read back from the server. Records are seeded straight through
/// ApplicantFullDA or ApplicationDA, and LogIn reaches Home with the OTP the server recorded for
/// the number. The documents, help and about tests skip login by replacing the window's page on the
/// UI loop.
/// </summary>
public class LifeCertificateTests
{
    /// <summary>
    /// The app's saved applications are later read back under this client number, so it must be the
    /// client the app submits with.
    /// </summary>
    const string Client = "9999999999";
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts its own app through this
    /// field.
    /// </summary>
    readonly AppHarness app = new();
    /// <summary>
    /// Written once and used both as the registered face image and as the camera's picture, so the
    /// capture in the job test is of the registered face.
    /// </summary>
    static readonly string Photo = AppHarness.WriteJpeg("lc-applicant.jpg", SKColors.Tan);

    /// <summary>Stores a registration for the mobile number and returns its UDID digits (after "MH").</summary>
    static async Task<string> Register(string mobile = "9000000000", string? ifsc = "SBIN0000123", List<ApplicantAttachment>? attachments = null)
    {
        // Sixteen random digits: the range starts at 10^15, so there is never a leading zero to
        // shorten the number, e.g. 1234567890123456 is stored as MH1234567890123456. Random digits
        // keep repeated runs from hitting a UDID already registered on the server.
        var digits = Random.Shared.NextInt64(1_000_000_000_000_000, 9_999_999_999_999_999).ToString();
        // Inserted straight through the data-access layer rather than the registration pages, with
        // the photo as a JPEG data URI.
        var saved = await ApplicantFullDA.Insert(new ApplicantFull
        {
            Applicant = new Applicant
            {
                ApplicantName = "Asha Patil", DateOfBirth = new DateTime(1980, 5, 15), Address = "12 MG Road", MobileNumber = mobile,
                UDIDNumber = "MH" + digits, DisabilityPercentage = 45, DisabilityTypeName = "Locomotor", ClientMobileNumber = Client,
                BankIFSCCode = ifsc, BankName = "State Bank of India",
                FaceImage = "data:image/jpeg;base64," + Convert.ToBase64String(File.ReadAllBytes(Photo)),
            },
            ApplicantAttachments = attachments ?? [], Guardian = new Guardian(), GuardianAttachments = [],
        });
        // A positive Id shows the server stored it; a duplicate UDID comes back with a null
        // Applicant and this line would throw.
        Assert.True(saved.Applicant!.Id > 0);
        return digits;
    }

    /// <summary>
    /// Logs in this test's own harness; the static overload lets a test log in a second harness.
    /// </summary>
    void LogIn(string mobile = "9000000000") => LogIn(app, mobile);

    static void LogIn(AppHarness app, string mobile)
    {
        // The first ButtonNextPage leaves the language page, the second submits the number.
        app.Do("tap ButtonNextPage", $"set txtMobileNumber {mobile}", "tap ButtonNextPage");
        // The OTP is what StubServer recorded for the number, so it can only be read after the
        // send above.
        app.Do($"set txtOTP {AppHarness.SmsOtp(mobile)}", "tap ButtonNextPage");
        Assert.Equal("ViewNewHomePage", app.Page);
    }

    /// <summary>
    /// Valid only while the life-certificate page is current; on any other page the cast of its
    /// binding context throws.
    /// </summary>
    LifeCertificate LifeCert => ((LifeCertificateViewModel)app.Host.Current.BindingContext).LifeCert;

    [Fact]
    public async Task Job_search_form_capture_and_submit_saves_this_months_life_certificate()
    {
        var udid = await Register();
        LogIn();
        // The page is given the digits without the MH prefix, while the shown details include it.
        app.Do("tap btnLifeCertificate", $"set txtUDIDNo {udid}", "tap ButtonSearchUDIDNumber");
        var show = app.Do("show");
        // The date of birth is shown as dd/MM/yyyy.
        foreach (var detail in new[] { "MH" + udid, "Asha Patil", "15/05/1980", "12 MG Road", "Locomotor", "45" })
            Assert.Contains(detail, show);
        // A positive Applicant means the search found the record; before a search it is -1 and
        // after a miss 0.
        Assert.True(LifeCert.Applicant > 0);
        Assert.True(app.View<Button>("ButtonShowPdf").IsVisible);

        app.Do("tap ButtonShowPdf");
        var pdfPopup = app.View<SfPopup>("PdfPopup");
        Assert.True(pdfPopup.IsOpen);
        // PageCount is read on the UI loop because the viewer is a UI element; above zero means
        // the PDF was loaded into it.
        Assert.True(app.Host.Loop.Invoke(() => pdfPopup.GetVisualTreeDescendants().OfType<SfPdfViewer>().Single().PageCount) > 0);

        // The camera command sets the file the next capture delivers, so it must come before the
        // tap that opens capture.
        app.Do($"camera {Photo}", "tap btnOpenApplicantPopup");
        Assert.NotNull(app.View<Image>("imgApplicantPhoto").Source);
        Assert.True(app.View<Button>("ButtonSave").IsVisible);
        app.Do("tap ButtonSave");
        var message = app.View<SfPopup>("popupMessage");
        Assert.True(message.IsOpen);
        Assert.StartsWith("Life certificate submitted", message.Message);
        // Exactly one application for this UDID, which the random UDID makes possible across runs.
        var saved = Assert.Single(await ApplicationDA.GetAll(Client, "MH" + udid));
        // Full month name and four-digit year in the invariant culture, so the check does not
        // depend on the machine's culture.
        Assert.Equal(DateTime.Now.ToString("MMMM yyyy", CultureInfo.InvariantCulture), saved.MonthName);
        Assert.Equal("Asha Patil", saved.ApplicantName);
    }

    [Fact]
    public async Task The_registration_form_is_made_for_a_record_without_IFSC_or_UDID_expiry_type()
    {
        // No IFSC and a UDID card attachment without an expiry type; the PDF must still be built
        // and shown.
        var udid = await Register(ifsc: null, attachments: [new ApplicantAttachment { AttachmentTypeName = "UDID Card Front", AttachmentNumber = "MH0000" }]);
        LogIn();
        app.Do("tap btnLifeCertificate", $"set txtUDIDNo {udid}", "tap ButtonSearchUDIDNumber", "tap ButtonShowPdf");
        var pdfPopup = app.View<SfPopup>("PdfPopup");
        // Both checks in one UI-loop call, so the popup state and page count are read at the same
        // moment.
        Assert.True(app.Host.Loop.Invoke(() => pdfPopup.IsOpen && pdfPopup.GetVisualTreeDescendants().OfType<SfPdfViewer>().Single().PageCount > 0));
    }

    [Fact]
    public void Search_without_a_UDID_or_with_an_unknown_one_says_so_and_offers_no_capture()
    {
        LogIn();
        // Search with the UDID box left empty.
        app.Do("tap btnLifeCertificate", "tap ButtonSearchUDIDNumber");
        Assert.Equal("[Toast] Please load udid number", app.LastNotice);
        Assert.Equal(-1, LifeCert.Applicant);
        // An unregistered 16-digit number.
        app.Do("set txtUDIDNo 1111222233334444", "tap ButtonSearchUDIDNumber");
        Assert.Equal("[Toast] No record found", app.LastNotice);
        Assert.Equal(0, LifeCert.Applicant);
        // With no record the PDF button stays hidden, and the capture steps behind it are not
        // offered.
        Assert.False(app.View<Button>("ButtonShowPdf").IsVisible);
    }

    [Fact]
    public async Task A_photo_that_does_not_match_saves_nothing()
    {
        var udid = await Register();
        var junk = Path.Combine(Path.GetTempPath(), "lc-not-a-photo.jpg");
        // Text under a .jpg name, so the camera delivers something that is not a picture and
        // cannot match the registered face.
        File.WriteAllText(junk, "not a picture");
        LogIn();
        app.Do("tap btnLifeCertificate", $"set txtUDIDNo {udid}", "tap ButtonSearchUDIDNumber", $"camera {junk}", "tap btnOpenApplicantPopup", "tap ButtonSave");
        Assert.Equal("The photo does not match the registered applicant.", app.View<SfPopup>("popupMessage").Message);
        // The refusal leaves no application on the server.
        Assert.Empty(await ApplicationDA.GetAll(Client, "MH" + udid));
    }

    [Fact]
    public async Task History_lists_the_applications_of_the_logged_in_number_or_says_none()
    {
        // A number of its own, so the history shown belongs to this login.
        var udid = await Register("9123456780");
        // Inserted directly; the server assigns the TokenNumber that the history page is then
        // expected to list.
        var application = await ApplicationDA.Insert(new LifeCertificateClass.ClientData.ApplicantData.Plain.Application
            { ClientMobileNumber = Client, UDIDNumber = "MH" + udid, MonthName = "November 2026", ApplicationStatusName = "Submitted" });
        LogIn("9123456780");
        app.Do("tap btnHistory");
        var show = app.Do("show");
        Assert.Contains(application.TokenNumber!, show);
        Assert.Contains("November 2026", show);

        // A second app logged in with a number that has no registration, so its history is empty.
        var empty = new AppHarness();
        LogIn(empty, "9123456781");
        empty.Do("tap btnHistory");
        Assert.Equal("[Information] No Record Found!!!", empty.LastNotice);
    }

    [Fact]
    public void Documents_lists_the_clients_documents_and_opens_one_as_PDF()
    {
        var d = app.Host;
        // Documents page set on the UI loop without logging in; the listed documents come from the
        // client data seeded on StubServer.
        d.Loop.Invoke(() => d.Window.Page = new NavigationPage(new ViewDocuments(new UserService())));
        Assert.Contains("DOC-1", app.Do("show"));
        // Finds the grid row bound to the document with that number and runs its tap command with
        // its parameter, as a tap on the row would.
        void TapRow(string number) => d.Loop.Invoke(() =>
        {
            var row = app.View<SfDataGrid>("dataGrid").GetVisualTreeDescendants().OfType<View>()
                .First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && v.BindingContext is LifeCertificateClass.ClientData.Plain.Document { DocumentNumber: var n } && n == number);
            var tap = row.GestureRecognizers.OfType<TapGestureRecognizer>().First();
            tap.Command.Execute(tap.CommandParameter);
        });
        TapRow("DOC-3");                                                    // its PDF is not uploaded yet
        // Settle lets the command's asynchronous work and any navigation finish before the checks.
        d.Loop.Settle();
        Assert.Equal("[Error] PDF not Available!!!", app.LastNotice);
        // A missing PDF leaves the documents page in place.
        Assert.Equal("ViewDocuments", app.Page);
        TapRow("DOC-1");
        d.Loop.Settle();
        Assert.Equal("PdfViewerPage", app.Page);
        Assert.True(app.View<SfPdfViewer>("PdfViewer").PageCount > 0);
    }

    [Fact]
    public void Help_and_About_open_with_their_texts()
    {
        var d = app.Host;
        // Home set directly, skipping login.
        d.Loop.Invoke(() => d.Window.Page = new NavigationPage(new ViewNewHomePage(new UserService())));
        app.Do("tap btnAbout");
        // The expected text is read from the app's en-US resources rather than written out.
        Assert.Contains(AppHarness.Text("AboutAppDetail", "en-US"), app.Do("show"));
        Assert.Equal("Version 1.0 (24-05-2025)", app.View<Label>("lblVersion").Text);
        d.Loop.Invoke(() => d.Window.Page = new NavigationPage(new ViewHelpPage(new UserService())));
        Assert.Contains("Watch this help video:", app.Do("show"));
        Assert.IsType<HtmlWebViewSource>(app.View<WebView>("HelpVideoWebView").Source);
    }
}
