// The DA classes of 003 against the stand-in server (stubs/LifeCertificateApi).
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using LifeCertificateDA;
using LifeCertificateDA.ClientData;
using LifeCertificateDA.ClientData.ApplicantData;
using LifeCertificateDA.Master;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Xunit;

namespace LifeCertificateApp.Tests;

/// <summary>
/// Calls the data-access classes directly against StubServer, without the app or its pages. The
/// tests cover storing a registration and a life certificate, the seeded master lists and
/// documents, IFSC lookup, SMS and face detection. The constructor starts the server before each
/// test. The last test points four DA classes at a local server that answers every request with 500
/// and checks they return empty results. Their static BaseURL values are put back afterwards, since
/// every test shares them.
/// </summary>
public class StubApiTests
{
    const string Client = "9999999999";
    /// <summary>
    /// Base64 of a short byte array, used both as the face image and as an attachment.
    /// </summary>
    static readonly string Jpeg = Convert.ToBase64String([0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x10]);

    public StubApiTests() => StubServer.Start();

    [Fact]
    public async Task Registration_IsStored_RefusedTwice_AndTakesALifeCertificate()
    {
        // The upper bound is exclusive, so the number always has 16 digits.
        var udid = "MH" + Random.Shared.NextInt64(1_000_000_000_000_000, 10_000_000_000_000_000);
        // Id 0 means no applicant with that UDID yet.
        Assert.Equal(0, (await ApplicantDA.GetByValue(Client, udid)).Id);
        var full = new ApplicantFull
        {
            Applicant = new Applicant { ApplicantName = "Asha Patil", Address = "Cidco", UDIDNumber = udid, ClientMobileNumber = Client, FaceImage = Jpeg },
            ApplicantAttachments = [new ApplicantAttachment { AttachmentTypeName = "Aadhaar Card Front", AttachmentURL = Jpeg }],
        };
        var saved = await ApplicantFullDA.Insert(full);
        Assert.True(saved.Applicant!.Id > 0 && saved.ApplicantAttachments![0].Id > 0);
        Assert.Equal("Asha Patil", (await ApplicantDA.GetByValue(Client, udid)).ApplicantName);
        // A second insert of the same UDID returns a null Applicant instead of a second record.
        Assert.Null((await ApplicantFullDA.Insert(full)).Applicant);

        Assert.True(await ApplicantDA.RecognizeByUDID(Client, udid, "data:image/jpeg;base64," + Jpeg));
        // Only client, UDID and month are sent; name and address come back filled in from the
        // registration.
        var application = await ApplicationDA.Insert(new Application { ClientMobileNumber = Client, UDIDNumber = udid, MonthName = "March" });
        Assert.Equal(("Asha Patil", "Cidco"), (application.ApplicantName, application.ApplicantAddress));
        Assert.Equal(application.TokenNumber, (await ApplicationDA.GetByValue(Client, udid, "March")).TokenNumber);
    }

    [Fact]
    public async Task SeededListsAndDocuments_Load()
    {
        var purposes = await PurposeDA.GetAll();
        Assert.Contains(purposes, p => p.DepartmentName == "Adult");
        Assert.Contains(purposes, p => p is { PurposeName: "Scholarship", DepartmentName: "Minor" });
        // Exactly these two expiry types, in this order.
        Assert.Equal(["Permanent Disability", "Temporary Disability"], (await ExpiryTypeDA.GetAll()).Select(e => e.ExpiryTypeName));
        Assert.NotEmpty(await SalutationDA.GetAll());
        Assert.NotEmpty(await GenderDA.GetAll());
        Assert.NotEmpty(await SchemeDA.GetAll());
        Assert.NotEmpty(await DisabilityTypeDA.GetAll());
        Assert.NotEmpty(await RelationDA.GetAll());

        // The first active document; its DocumentUrl is a data URI, so the base64 after the first
        // comma is decoded and must start like a PDF.
        var document = (await DocumentDA.GetAllByStatus(Client, "Active"))[0];
        var pdf = (await DocumentDA.GetByValue(Client, document.DocumentNumber!)).DocumentUrl!;
        Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(pdf[(pdf.IndexOf(',') + 1)..])));
    }

    [Fact]
    public async Task Ifsc_Sms_AndFaceDetection()
    {
        Assert.Equal("State Bank of India", (await BankBranchDetailDA.GetByIFSC("SBIN0000123")).BANK);
        // An unknown code gives a result whose BANK is null, not a null result.
        Assert.Null((await BankBranchDetailDA.GetByIFSC("ABCD0999999")).BANK);
        await SmsDA.SendSmsAsync("9876500001", "4821");
        Assert.Equal("4821", await StubServer.LastOtp("9876500001"));
        await SmsDA.SendSmsAsync("+919876500002", "5932");                  // the '+' reaches the gateway as a '+'
        Assert.Equal("5932", await StubServer.LastOtp("+919876500002"));
        Assert.True(await FaceDetectionDA.ValidateFaceDetectionAsync("data:image/jpeg;base64," + Jpeg));
        // The second input is refused.
        Assert.False(await FaceDetectionDA.ValidateFaceDetectionAsync("bm90IGFuIGltYWdl"));
    }

    [Fact]
    public async Task Lists_and_lookups_come_back_empty_when_the_server_answers_an_error()
    {
        // A throwaway server on port 5128 that answers every request with 500; await using stops
        // and disposes it when the test ends.
        await using var failing = WebApplication.Create(["--urls", "http://127.0.0.1:5128"]);
        failing.Run(context => { context.Response.StatusCode = 500; return context.Response.WriteAsync("An error has occurred."); });
        await failing.StartAsync();
        // BaseURL is static and shared by all tests, so the four values are saved here and
        // restored in finally even when an assertion fails.
        var saved = (PurposeDA.BaseURL, ApplicationStatusDA.BaseURL, DocumentStatusDA.BaseURL, ClientStatusDA.BaseURL);
        PurposeDA.BaseURL = ApplicationStatusDA.BaseURL = DocumentStatusDA.BaseURL = ClientStatusDA.BaseURL = "http://127.0.0.1:5128/";
        try
        {
            Assert.Empty(await PurposeDA.GetAll());
            Assert.Empty(await ApplicationStatusDA.GetAll());
            Assert.Empty(await DocumentStatusDA.GetAll());
            // Single lookups return an object with Id 0 rather than null.
            Assert.Equal(0, (await DocumentStatusDA.GetByValue("Active")).Id);
            Assert.Empty(await ClientStatusDA.GetAll());
            Assert.Equal(0, (await ClientStatusDA.GetByValue("Active")).Id);
        }
        finally
        {
            (PurposeDA.BaseURL, ApplicationStatusDA.BaseURL, DocumentStatusDA.BaseURL, ClientStatusDA.BaseURL) = saved;
        }
    }
}
