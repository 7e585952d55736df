/*
 * Checks a one-time code typed by the user against the code held by the user service, and lets the
 * user request a new one. The constructor starts a 30-second countdown, and the resend link
 * appears when it ends. A resend stores a new code with a fresh timestamp, clears the
 * wrong-attempt count, sends the code by SMS and restarts the countdown. The next-button handler
 * reads that stored code and timestamp back to decide between success, expiry and a wrong entry.
 */
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.Services;
using LifeCertificateDA;
using Syncfusion.Maui.Popup;
using Syncfusion.Maui.Toolkit.OtpInput;
using System.Security.Cryptography;
using System.Timers;
using Timer = System.Timers.Timer;

namespace LifeCertificateApp.UserPages;

public partial class ViewOTP : ContentPage
{
    public MainViewModel ViewModel { get; set; }

    private readonly UserService _UserService;
    private Timer _timer;
    private int _countdown = 30;
    // Wrong codes entered for the current OTP; the third one expires it until a resend.
    private int _wrongOtpAttempts;
    User CurrentUser = new User();
    public ViewOTP(UserService userService)
    {
        InitializeComponent();
        _UserService = userService;
        ViewModel = new MainViewModel();
        BindingContext = ViewModel;

        txtOTP.Value = "";
        StartCountdown();
    }


    private async void ButtonNextPage_Clicked(object sender, EventArgs e)
    {
        ShimmerLoading.IsVisible = true;
        var user = _UserService.GetData();


        bool isOtpMatch = user.OTP == txtOTP.Value;
        // A code counts as expired after 10 minutes or once three wrong entries are recorded; for
        // example, a code generated 11 minutes ago gives 11 > 10, so even a matching entry gets
        // the expiry message.
        bool isOtpNotExpired = (DateTime.UtcNow - user.OtpGeneratedTime).TotalMinutes <= 10 && _wrongOtpAttempts < 3;

        if (isOtpMatch && isOtpNotExpired)
        {
            if (await CheckInternet.IsAvailable())
            {
                Microsoft.Maui.Controls.Application.Current.MainPage = new NavigationPage(new ViewNewHomePage(_UserService))
                {
                    BarBackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#4CAF50"),
                    BarTextColor = Microsoft.Maui.Graphics.Colors.White,
                };
            }
            else
            {
                await AlertHelper.ShowMessage("Check Your Internet Connection!!!", MessageType.Info, 5);
                ShimmerLoading.IsVisible = false;
                return;
            }
        }
        else if (!isOtpNotExpired)
        {
            await AlertHelper.ShowMessage("OTP has expired. Please request a new one.", MessageType.Error, 5);
        }
        else
        {
            _wrongOtpAttempts++;
            await AlertHelper.ShowMessage("Invalid OTP. Please re-enter.", MessageType.Error, 5);
        }
        ShimmerLoading.IsVisible = false;
    }


    private void StartCountdown()
    {
        lblResendOTP.IsVisible = false; // Hide "Resend OTP" initially
        lblCountdown.IsVisible = true; // Show countdown
        _countdown = 30;
        lblCountdown.Text = $"Resend OTP in {_countdown} seconds"; // Initial display

        _timer = new Timer(1000); // 1-second interval
        _timer.Elapsed += OnTimerElapsed;
        _timer.Start();
    }




    /// <summary>
    /// Elapsed runs off the UI thread, so label changes are posted to the main thread; starting
    /// from 30, the label shows 29 down to 1, and the 30th tick stops the timer and shows the
    /// resend link.
    /// </summary>
    private void OnTimerElapsed(object sender, ElapsedEventArgs e)
    {
        _countdown--;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (_countdown > 0)
            {
                lblCountdown.Text = $"Resend OTP in {_countdown} seconds";
            }
            else
            {
                _timer?.Stop();
                lblCountdown.IsVisible = false; // Hide countdown
                lblResendOTP.IsVisible = true; // Show "Resend OTP"
            }
        });
    }


    private async void lblResendOTP_Tapped(object sender, EventArgs e)
    {
        string OTP = GenerateOTP();
        var CurrentUser = _UserService.GetData();
        // Resetting the timestamp and attempt count restarts both the 10-minute window and the
        // three-try limit.
        CurrentUser.OtpGeneratedTime = DateTime.UtcNow;
        _wrongOtpAttempts = 0;

        // For this one number, the code is fixed rather than random.
        if (CurrentUser.MobileNumber == "9000000001")
        {
            OTP = "1234";
        }
        CurrentUser.OTP = OTP;

        // The code is stored before the connection check, so without internet it still replaces
        // the old code, though no SMS is sent and the countdown is not restarted.
        _UserService.SetData(CurrentUser);


        if (await CheckInternet.IsAvailable())
        {
            await SmsDA.SendSmsAsync(CurrentUser.MobileNumber, OTP);
            await AlertHelper.ShowMessage("SMS Sent To Mobile Number!!!", MessageType.Success, 5);

            StartCountdown();
        }
        else
        {
            await AlertHelper.ShowMessage("Check Your Internet Connection!!!", MessageType.Info, 5);
        }
        

    }


    public static string GenerateOTP()
    {
        // The upper bound is exclusive, so codes range from 1000 to 9998 and always have four
        // digits.
        return RandomNumberGenerator.GetInt32(1000, 9999).ToString();
    }
}
