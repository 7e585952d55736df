// The new-registration job (ViewApplicantFullRegistration -> PdfViewerSavePage -> saved) and the
// rules it rests on, driven through the real pages with the host's driver against the stand-in server.
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.UserPages;
using LifeCertificateDA.ClientData.ApplicantData;
using MauiHost;
using Microsoft.Maui.Controls;
using SkiaSharp;
using Syncfusion.Maui.Popup;
using Syncfusion.Maui.Toolkit.BottomSheet;
using Syncfusion.Maui.Toolkit.TabView;
using Xunit;

namespace LifeCertificateApp.Tests;

/// <summary>
/// Drives the registration form tab by tab from Home's New Registration button and checks what the
/// form allows, computes and sends. Open creates a fresh AppHarness and page, and every test calls
/// it first, since app and page are null until then and all helpers read through them. Capture
/// gives the camera a JPEG of a distinct colour per call, so each attachment is a different image.
/// Private form state is read by reflection, and the saved record is fetched from StubServer
/// through ApplicantFullDA to compare with what the page held. PdfText turns the preview PDF into
/// searchable text.
/// </summary>
public class RegistrationTests
{
    /// <summary>
    /// Null until Open runs.
    /// </summary>
    AppHarness app = null!;
    Driver d => app.Host;
    ViewApplicantFullRegistration page = null!;

    /// <summary>
    /// A birth date `years` years ago, shifted by `days`, in the dd/MM/yyyy form the date field
    /// takes; with the default -1 the birthday was yesterday, so the person is exactly `years` old,
    /// e.g. Dob(18) is just 18.
    /// </summary>
    static string Dob(int years, int days = -1) => DateTime.Today.AddYears(-years).AddDays(days).ToString("dd/MM/yyyy");

    /// <summary>Opens the form from Home's "New Registration", as a person does.</summary>
    void Open()
    {
        // A new app on each call, so a second Open in one test starts from an empty form.
        app = new AppHarness();
        // Home is set as the window's page directly, without logging in.
        d.Loop.Invoke(() => d.Window.Page = new NavigationPage(new ViewNewHomePage(new UserService())));
        Do("tap btnNewRegistration");
        page = Assert.IsType<ViewApplicantFullRegistration>(d.Current);
    }

    void Do(params string[] lines) => app.Do(lines);
    T V<T>(string name) where T : class => app.View<T>(name);
    /// <summary>
    /// SelectedIndex of a tab view, read on the UI loop; tabs count from 0.
    /// </summary>
    int Tab(string name) => (int)d.Loop.Invoke(() => V<SfTabView>(name).SelectedIndex);
    /// <summary>
    /// Reads a private instance field of the page by name, to compare what the page captured with
    /// what the server stored.
    /// </summary>
    string Field(string name) => (string)typeof(ViewApplicantFullRegistration).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(page)!;
    /// <summary>
    /// The error list's items copied on the UI loop, or an empty list when it has no source yet.
    /// </summary>
    List<string> Errors => d.Loop.Invoke(() => ((IEnumerable<string>)((CollectionView)page.FindByName("listViewErrors")).ItemsSource ?? []).ToList());

    /// <summary>Points the camera at an image of its own shade, opens the capture page with the button and takes the photo.</summary>
    void Capture(string button, int shade)
    {
        // Red is 20 per shade, green 255 minus 20 per shade, blue 90; shade 3 gives (60, 195, 90).
        // Shades 0 to 12 keep both values within a byte.
        var file = AppHarness.WriteJpeg($"vafr-capture-{shade}.jpg", new SKColor((byte)(shade * 20), (byte)(255 - shade * 20), 90));
        Do($"camera {file}", $"tap {button}");
        // The capture page must open, and after the capture the same form instance is current
        // again.
        Assert.IsType<CaptureDocumentPage>(d.Current);
        Do("tap ButtonCapture");
        Assert.Same(page, d.Current);
    }

    [Fact]
    public async Task Job_adult_fills_the_form_previews_saves_and_the_record_is_on_the_server()
    {
        Open();
        // The last 16 digits of the current tick count, e.g. 638000000000000000 gives
        // 8000000000000000, so each run registers a new UDID.
        var udid = DateTime.Now.Ticks.ToString()[^16..];
        Do("select cmbSalutation 0", "set txtPersonName Ravi Kulkarni", "select cmbGender 0", "set txtPersonAddress Station Road",
           "set txtMobileNumber 9876543210", $"set dtDOB {Dob(40)}", "select cmbScheme 0", "check chkLocalResident false", "tap ButtonNextPage1");
        Assert.Equal(1, Tab("tabMain"));
        Do("tap ButtonNextPage2");
        Assert.Equal(1, Tab("tabMain"));                                   // no face yet, no Next
        Capture("btnOpenApplicantPopup", 1);
        Do("tap ButtonNextPage2");
        Assert.Equal(3, Tab("tabMain"));                                   // adults skip the guardian tab

        Do("set txtAadhaarNo 123456789012");
        Capture("btnOpenAadhaarCardPopup", 2);
        // Side 1 turns the same button to the card's back, so the second capture fills the back
        // image.
        Do("select cmbAadhaarSide 1");
        Capture("btnOpenAadhaarCardPopup", 3);
        Do("tap ButtonNextPage4");
        // Tab 1 of the documents tabs holds the UDID details.
        Assert.Equal(1, Tab("tabDocuments"));
        Do($"set txtUDIDNo {udid}", "select cmbDisabilityType 0", "set txtDisabilityPercentage 80", "select cmbExpiryType 0");
        Capture("btnOpenUDIDCardPopup", 4);
        Do("select cmbUDIDSide 1");
        Capture("btnOpenUDIDCardPopup", 5);
        Do("tap ButtonNextPage4");
        // Age 40 with 80% is shown ₹3000 on leaving the UDID tab.
        Assert.Contains("₹3000", page.ViewModel.BottomSheetVM.Message);
        Assert.Equal(3, Tab("tabDocuments"));                              // not a local resident: NOC
        Capture("btnOpenNOCPopup", 6);
        Do("tap ButtonNextPage4");
        Assert.Equal(4, Tab("tabDocuments"));
        // Previous goes back one documents tab.
        Do("tap ButtonPreviousPage4");
        Assert.Equal(3, Tab("tabDocuments"));
        Do("tap ButtonNextPage4", "set txtSelfVoterIdCardNo ABC1234567");
        Capture("btnOpenSelfVoterIdCardPopup", 7);
        Do("select cmbSelfVoterIdSide 1");
        Capture("btnOpenSelfVoterIdCardPopup", 8);
        Do("tap ButtonNextPage4");
        // After the voter ID tab, Next lands on tab 6; tab 5 is not visited for this applicant.
        Assert.Equal(6, Tab("tabDocuments"));
        Capture("btnOpenIncomeCertificatePopup", 9);
        Do("tap ButtonNextPage4");
        Capture("btnOpenMedicalCertificatePopup", 10);
        Do("tap ButtonNextPage4");
        Assert.Equal(8, Tab("tabDocuments"));
        Capture("btnOpenBankPassbookPopup", 11);
        Do("tap ButtonNextPage4");
        // Next on the last documents tab moves the main tabs on to the bank tab.
        Assert.Equal(4, Tab("tabMain"));

        Do("set txtIFSCCode SBIN0000123", "tap ButtonSearchIFSC", "set txtBankAcNo 1234567890", "check chkDeclaration true", "tap ButtonNextPage5");
        // The IFSC search filled the bank name.
        Assert.Equal("State Bank of India", d.Loop.Invoke(() => V<Label>("lblBankName").Text));
        Assert.Equal(5, Tab("tabMain"));
        Do("tap ButtonPreview");
        Assert.Empty(Errors);
        Assert.IsType<PdfViewerSavePage>(d.Current);
        // The name sits in compressed streams as glyph codes, so it is only found through PdfText.
        Assert.Contains("Ravi Kulkarni", PdfText(page.ViewModel.PdfVM.PdfStream));

        var popup = V<SfPopup>("popupMessage");
        d.Loop.Invoke(() => V<Button>("ButtonSave").SendClicked());          // waits on the success popup
        // Polls up to 10 s for the success popup, reading its state on the UI loop each time.
        Assert.True(SpinWait.SpinUntil(() => d.Loop.Invoke(() => popup.IsOpen), 10000));
        d.Loop.Invoke(popup.Dismiss);
        Assert.True(d.Loop.Settle());
        Assert.IsType<ViewNewHomePage>(d.Current);

        var saved = await ApplicantFullDA.GetByValue("9999999999", "MH" + udid);
        Assert.Equal("Ravi Kulkarni", saved.Applicant.ApplicantName);
        string Url(string type) => saved.ApplicantAttachments.Single(a => a.AttachmentTypeName == type).AttachmentURL;
        // Attachments are stored as the base64 text the page held, front and back each in its own
        // attachment.
        Assert.Equal(Field("_udidFrontBase64"), Url("UDID Card Front"));
        Assert.Equal(Field("_udidBackBase64"), Url("UDID Card Back"));
        // Each capture had its own shade, so the Aadhaar and UDID images must differ.
        Assert.NotEqual(Url("Aadhaar Card Front"), Url("UDID Card Front"));

        Open();                                                            // the same UDID again
        Do($"set txtUDIDNo {udid}", "tap ButtonPreview");
        // The duplicate is reported under Required Documents when previewing.
        Assert.Contains("[Required Documents] UDID Number already registered!!!", Errors);
    }

    /// <summary>The PDF's content streams, inflated, followed by the text of their hex-glyph strings read through the fonts' ToUnicode maps.</summary>
    static string PdfText(Stream pdf)
    {
        // Latin1 maps every byte to one char and back, so binary stream data survives the round
        // trip through strings.
        var raw = Encoding.Latin1.GetString(((MemoryStream)pdf).ToArray());
        // Each stream body is inflated with zlib; one that is not zlib data is kept as it is.
        var streams = Regex.Matches(raw, @"stream\r?\n(.*?)endstream", RegexOptions.Singleline).Select(m =>
        {
            try { return new StreamReader(new ZLibStream(new MemoryStream(Encoding.Latin1.GetBytes(m.Groups[1].Value)), CompressionMode.Decompress), Encoding.Latin1).ReadToEnd(); }
            catch (InvalidDataException) { return m.Groups[1].Value; }
        }).ToList();
        // Collects ToUnicode entries of the form <code><code><unicode>, a one-code range, into a
        // code-to-char map; a code met in more than one font keeps its first mapping.
        var glyphs = streams.SelectMany(s => Regex.Matches(s, @"<([0-9A-F]{4})><\1><([0-9A-F]{4})>")).GroupBy(m => m.Groups[1].Value)
            .ToDictionary(g => g.Key, g => (char)Convert.ToInt32(g.First().Groups[2].Value, 16));
        // Hex strings drawn with Tj are split into 4-digit glyph codes and mapped; an unknown code
        // becomes '?'. E.g. <0041 0042> Tj with 0041 to R and 0042 to a gives "Ra".
        var text = streams.SelectMany(s => Regex.Matches(s, @"<([0-9A-F\s]+)>\s*Tj")).Select(m =>
            string.Concat(Regex.Replace(m.Groups[1].Value, @"\s", "").Chunk(4).Select(c => glyphs.GetValueOrDefault(new string(c), '?'))));
        // Raw streams and decoded text together, so text drawn either way can be searched.
        return string.Join("\n", streams.Concat(text));
    }

    [Fact]
    public void Age_decides_the_purposes_the_guardian_tab_and_whether_page_1_may_be_left()
    {
        Open();
        var vm = page.ViewModel.GuardianVM;
        Do($"set dtDOB {Dob(30)}");
        // A 30-year-old is offered only Adult purposes, and the first is preselected.
        var purposes = d.Loop.Invoke(() => V<Picker>("cmbPurpose").ItemsSource.Cast<LifeCertificateClass.Master.Plain.Purpose>().ToList());
        Assert.All(purposes, p => Assert.Equal("Adult", p.DepartmentName));
        Assert.Same(purposes[0], d.Loop.Invoke(() => V<Picker>("cmbPurpose").SelectedItem));
        Assert.True(vm.IsAdult);
        Assert.False(vm.IsGuardianVisible);

        Do($"set dtDOB {Dob(10)}");
        purposes = d.Loop.Invoke(() => V<Picker>("cmbPurpose").ItemsSource.Cast<LifeCertificateClass.Master.Plain.Purpose>().ToList());
        Assert.All(purposes, p => Assert.Equal("Minor", p.DepartmentName));
        // A minor gets Minor purposes with none selected, so page 1 can't be left until one is
        // chosen.
        Assert.Equal(-1, d.Loop.Invoke(() => V<Picker>("cmbPurpose").SelectedIndex));
        Assert.True(vm.IsGuardianVisible);
        Assert.False(vm.IsAdult);

        // The last entry sets a valid minor date again, so the Next after choosing a purpose
        // checks only the purpose.
        foreach (var refused in new[] { "set dtDOB 31/02/2001", $"set dtDOB {Dob(101)}", $"set dtDOB {Dob(10)}" })
        {
            Do(refused, "tap ButtonNextPage1");                             // bad date, over 100, no purpose
            Assert.Equal(0, Tab("tabMain"));
        }
        Do("select cmbPurpose 0", "tap ButtonNextPage1");
        Assert.Equal(1, Tab("tabMain"));
    }

    [Fact]
    public void Local_residence_and_Scholarship_decide_bonafide_or_NOC()
    {
        Open();
        var vm = page.ViewModel.GuardianVM;
        Do($"set dtDOB {Dob(10)}");
        // Index of Scholarship among the minor purposes; 1 - scholarship below is the other of the
        // first two entries.
        var scholarship = d.Loop.Invoke(() => V<Picker>("cmbPurpose").ItemsSource.Cast<LifeCertificateClass.Master.Plain.Purpose>().ToList().FindIndex(p => p.PurposeName == "Scholarship"));
        Do($"select cmbPurpose {scholarship}", "check chkLocalResident true");
        // Scholarship for a local resident needs a bonafide certificate; for a non-resident an
        // NOC.
        Assert.True(vm.BonafiedRequired);
        Assert.False(vm.NOCRequired);
        Do("check chkLocalResident false");
        Assert.False(vm.BonafiedRequired);
        Assert.True(vm.NOCRequired);
        // Another purpose, local resident: neither document.
        Do($"select cmbPurpose {1 - scholarship}", "check chkLocalResident true");
        Assert.False(vm.BonafiedRequired);
        Assert.False(vm.NOCRequired);

        Do("set txtGuardianName Meera Patil");                              // a minor's guardian is kept with the form
        Capture("btnOpenApplicantPopup", 1);
        // The page's private service is read by reflection to see the guardian kept in the form's
        // data.
        var service = (ApplicantFullService)typeof(ViewApplicantFullRegistration).GetField("_ApplicantFullService", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(page)!;
        Assert.Equal("Meera Patil", service.GetData().Guardian!.GuardianName);
    }

    [Fact]
    public void A_photo_is_turned_upright_by_its_orientation_tag()
    {
        // A 64×48 image whose left half is red and right half blue.
        using var source = new SKBitmap(64, 48);
        using (var canvas = new SKCanvas(source)) { canvas.Clear(SKColors.Blue); canvas.DrawRect(0, 0, 32, 48, new SKPaint { Color = SKColors.Red }); }
        var jpeg = source.Encode(SKEncodedImageFormat.Jpeg, 95).ToArray();
        SKBitmap Upright(byte orientation)
        {
            // An EXIF segment holding only the orientation tag, put after the JPEG's start marker.
            byte[] exif = [0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0, (byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8,
                           0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, orientation, 0, 0, 0, 0, 0, 0];
            // The segment goes right after the two-byte start marker, before the encoder's own
            // segments.
            var tagged = jpeg[..2].Concat(exif).Concat(jpeg[2..]).ToArray();
            return BusinessLogic.ImageHelper.FixOrientation(SKBitmap.Decode(tagged), tagged);
        }
        // Loose thresholds allow for JPEG colour loss.
        bool Red(SKColor c) => c.Red > 200 && c.Blue < 60;

        using var turned = Upright(6);                                      // turned a quarter: the left half goes on top
        // Orientation 6 swaps width and height; the red half ends on top, so top-left is red and
        // bottom-right is not.
        Assert.Equal((48, 64), (turned.Width, turned.Height));
        Assert.True(Red(turned.GetPixel(2, 2)) && !Red(turned.GetPixel(45, 61)));
        using var upsideDown = Upright(3);
        // Orientation 3 turns the image half round: size kept, red moves to the right.
        Assert.Equal((64, 48), (upsideDown.Width, upsideDown.Height));
        Assert.True(!Red(upsideDown.GetPixel(2, 2)) && Red(upsideDown.GetPixel(61, 45)));
    }

    /// <summary>
    /// Under 13 gets ₹500 and 13 to 17 gets ₹1000 at 40%, 18 with 40 to 79% gets ₹2000, 60 with 80%
    /// gets ₹3000, and 39% gets nothing.
    /// </summary>
    [Theory]
    [InlineData(2, 40, 500)]
    [InlineData(12, 100, 500)]
    [InlineData(12, 39, 0)]
    [InlineData(13, 40, 1000)]
    [InlineData(17, 39, 0)]
    [InlineData(18, 40, 2000)]
    [InlineData(18, 79, 2000)]
    [InlineData(60, 80, 3000)]
    [InlineData(1, 40, 500)]                                               // under 2 is in the youngest band
    public void Leaving_the_UDID_tab_shows_the_amount_for_age_and_percentage(int age, int percentage, int amount)
    {
        Open();
        // The tab command jumps straight to main tab 3 and documents tab 1, so only age, purpose
        // and percentage are filled.
        Do($"set dtDOB {Dob(age)}", "select cmbPurpose 0", "tab tabMain 3", "tab tabDocuments 1", $"set txtDisabilityPercentage {percentage}", "tap ButtonNextPage4");
        // The comma after the amount stops ₹500 from matching inside ₹5000.
        Assert.Contains($"eligible of ₹{amount},", page.ViewModel.BottomSheetVM.Message);
        Assert.True(d.Loop.Invoke(() => V<SfBottomSheet>("bottomSheet").IsOpen));
    }

    [Fact]
    public void An_empty_form_lists_its_errors_by_section()
    {
        Open();
        // Preview of a form with nothing filled in.
        Do("tap ButtonPreview");
        var errors = Errors;
        foreach (var section in new[] { "[Basic Info] ", "[Applicant Photo] ", "[Guardian Details] ", "[Required Documents] ", "[Declaration] " })
            Assert.Contains(errors, e => e.StartsWith(section));
        Assert.Contains("[Basic Info] Please Select Purpose!!!", errors);
        Assert.Contains("[Applicant Photo] No Face Detected!!!", errors);
        Assert.Contains("[Declaration] Please Select The Self Declaration!!!", errors);
        Assert.True(d.Loop.Invoke(() => V<View>("listViewErrors").IsVisible));
        // With errors the preview does not leave the form.
        Assert.Same(page, d.Current);
    }

    [Fact]
    public void IFSC_search_fills_bank_and_branch_and_refuses_a_bad_code()
    {
        Open();
        Do("set txtIFSCCode MAHB0000456", "tap ButtonSearchIFSC");
        Assert.Equal(("Bank of Maharashtra", "Cidco"), d.Loop.Invoke(() => (V<Label>("lblBankName").Text, V<Label>("lblBankBranchName").Text)));
        // SBI123 is shorter than the eleven characters of an IFSC.
        Do("set txtIFSCCode SBI123", "tap ButtonSearchIFSC");
        Assert.Contains(d.Notices, n => n.Contains("IFSC Code is invalid"));
        // The refused code leaves the earlier lookup's bank in place.
        Assert.Equal("Bank of Maharashtra", d.Loop.Invoke(() => V<Label>("lblBankName").Text));
    }
}
