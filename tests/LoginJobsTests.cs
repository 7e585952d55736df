// Jobs 1-3 through the real pages: start, choose language, log in.
using LifeCertificateApp.BusinessLogic.Services;
using Microsoft.Maui.Controls;
using Xunit;
using static LifeCertificateApp.Tests.AppHarness;

namespace LifeCertificateApp.Tests;

/// <summary>
/// Drives the first three user steps from a freshly started app: the language page, the
/// mobile-number page and the OTP page. Each test builds its own AppHarness, so it begins on the
/// language page in English. Expected texts come from the app's resource strings for the culture
/// under test. The OTP tests read the real code from what StubServer recorded for the number. They
/// push the app's OTP state (wrong attempts, generation time, resend countdown) to its limits.
/// </summary>
public class LoginJobsTests
{
    /// <summary>
    /// Resource keys shown on the language page; each is looked for in the page text for the
    /// culture under test.
    /// </summary>
    static readonly string[] StartKeys = ["AppName", "MunicipalName", "PunchLine", "ChooseLanguageHint", "Next"];

    [Fact]
    public void Start_opens_the_window_on_ViewChooseLanguage_in_English()
    {
        var app = new AppHarness();
        Assert.Equal("ViewChooseLanguage", app.Page);
        var show = app.Do("show");
        foreach (var key in StartKeys) Assert.Contains(Text(key, "en-US"), show);
        Assert.Equal("Next", app.View<Button>("ButtonNextPage").Text);
    }

    [Theory]
    [InlineData(1, "hi-IN")]
    [InlineData(2, "mr-IN")]
    public void Choose_language_switches_this_page_and_the_pages_opened_next(int index, string culture)
    {
        var app = new AppHarness();
        app.Do($"select LanguageSegment {index}");
        var show = app.Do("show");
        foreach (var key in StartKeys) Assert.Contains(Text(key, culture), show);
        // Proves the test itself: if the culture's text equalled English, finding it would not
        // show a switch.
        Assert.NotEqual(Text("Next", culture), Text("Next", "en-US"));
        // Selecting index 0 brings the page back to English.
        Assert.Contains(Text("ChooseLanguageHint", "en-US"), app.Do("select LanguageSegment 0", "show"));

        // Re-selected before moving on, to show the choice carries to the mobile, OTP and home
        // pages.
        app.Do($"select LanguageSegment {index}", "tap ButtonNextPage");
        Assert.Contains(Text("VerifyMobileNo", culture), app.Do("show"));
        app.Do("set txtMobileNumber 9000000000", "tap ButtonNextPage");
        Assert.Contains(Text("VerifyOTP", culture), app.Do("show"));
        app.Do("set txtOTP 1234", "tap ButtonNextPage");
        Assert.Equal("ViewNewHomePage", app.Page);
        Assert.Contains(Text("NewRegistration", culture), app.Do("show"));
    }

    [Fact]
    public void Log_in_checks_the_number_and_the_OTP_from_the_SMS_opens_home()
    {
        var app = new AppHarness();
        // The first tap leaves the language page, the second submits an empty number.
        app.Do("tap ButtonNextPage", "tap ButtonNextPage");
        Assert.Equal("[Error] Invalid Mobile Number!!!", app.LastNotice);
        app.Do("set txtMobileNumber 12345", "tap ButtonNextPage");
        Assert.Equal("[Error] Mobile Number Can Only Contain Digits.", app.LastNotice); // the mask pads it with _
        app.Do("set txtMobileNumber 0123456789", "tap ButtonNextPage");
        Assert.Equal("[Error] Mobile Number Cannot Start With Zero.", app.LastNotice);
        Assert.Equal("ViewMobileNumber", app.Page);

        app.Do("set txtMobileNumber 9876543210", "tap ButtonNextPage");
        Assert.Equal("[Success] OTP Sent To Your Mobile Number!!!", app.LastNotice);
        Assert.Equal("ViewOTP", app.Page);
        var otp = SmsOtp("9876543210");
        // A wrong code that can never equal the real one: 1001 when the real code is 1000,
        // otherwise 1000.
        app.Do($"set txtOTP {(otp == "1000" ? "1001" : "1000")}", "tap ButtonNextPage");
        Assert.Equal("[Error] Invalid OTP. Please re-enter.", app.LastNotice);
        app.Do($"set txtOTP {otp}", "tap ButtonNextPage");
        Assert.Equal("ViewNewHomePage", app.Page);
    }

    [Fact]
    public void Three_wrong_OTPs_expire_the_code()
    {
        var app = new AppHarness();
        app.Do("tap ButtonNextPage", "set txtMobileNumber 9876543211", "tap ButtonNextPage");
        var otp = SmsOtp("9876543211");
        var wrong = otp == "1000" ? "1001" : "1000";
        // Two taps with the wrong code are two failed attempts.
        app.Do($"set txtOTP {wrong}", "tap ButtonNextPage", "tap ButtonNextPage");
        Assert.Equal("[Error] Invalid OTP. Please re-enter.", app.LastNotice);
        // A third tap with the wrong code still set, then the right code is refused because the
        // code has expired.
        app.Do("tap ButtonNextPage", $"set txtOTP {otp}", "tap ButtonNextPage");
        Assert.Equal("[Error] OTP has expired. Please request a new one.", app.LastNotice);
        Assert.Equal("ViewOTP", app.Page);
    }

    [Fact]
    public void OTP_expires_after_10_minutes_and_Resend_after_the_countdown_sends_one_that_works()
    {
        var app = new AppHarness();
        app.Do("tap ButtonNextPage", "set txtMobileNumber 9000000001", "tap ButtonNextPage");
        // Moves the OTP's generation time in UserService back 11 minutes, so the 10-minute limit
        // is passed without waiting.
        var user = app.Service<UserService>().GetData();
        user.OtpGeneratedTime = user.OtpGeneratedTime.AddMinutes(-11);
        app.Do($"set txtOTP {SmsOtp("9000000001")}", "tap ButtonNextPage");
        Assert.Equal("[Error] OTP has expired. Please request a new one.", app.LastNotice);

        var countdown = app.View<Label>("lblCountdown");
        // The fourth space-separated word of the countdown label is read as the seconds left.
        var first = int.Parse(countdown.Text.Split(' ')[3]);
        app.Do("wait 2500");
        // After 2.5 s the count has fallen by 2 or 3, allowing for tick timing; from 30 it must
        // read 27 or 28.
        Assert.InRange(int.Parse(countdown.Text.Split(' ')[3]), first - 3, first - 2);
        Assert.False(app.View<Label>("lblResendOTP").IsVisible);
        // Waiting the whole remaining count ends the countdown and shows Resend.
        app.Do($"wait {first * 1000}");
        Assert.True(app.View<Label>("lblResendOTP").IsVisible);
        Assert.False(countdown.IsVisible);

        app.Do("tap lblResendOTP");
        Assert.Equal("[Success] SMS Sent To Mobile Number!!!", app.LastNotice);
        app.Do($"set txtOTP {SmsOtp("9000000001")}", "tap ButtonNextPage");
        Assert.Equal("ViewNewHomePage", app.Page);
    }
}
