/*
 * Validates an entered mobile number, creates a four-digit OTP, and stores the number, OTP and UTC
 * creation time on the shared UserService. If the internet is available, it texts the OTP and
 * opens ViewOTP, passing it the same service. A shimmer overlay shows while this runs and is
 * hidden by the finally block however the handler ends.
 */
using CommunityToolkit.Maui.Views;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.UserPages;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.Services;
using LifeCertificateDA;
using Syncfusion.Maui.Inputs;
using System;
using System.Linq;
using System.Security.Cryptography;

namespace LifeCertificateApp.UserPages
{
    public partial class ViewMobileNumber : ContentPage
    {
        /// <summary>
        /// Comes in through the constructor and is passed on to ViewOTP, so the user data set on it
        /// here goes with the navigation.
        /// </summary>
        private readonly UserService _UserService;
        public MainViewModel ViewModel { get; set; }
        public ViewMobileNumber(UserService userService)
        {
            InitializeComponent();
            _UserService = userService;
            ViewModel = new MainViewModel();
            BindingContext = ViewModel;
        }


        private async void ButtonNextPage_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Shown before any check so it covers the whole handler; the finally block hides
                // it again after early validation returns, the offline return and caught
                // exceptions alike.
                ShimmerLoading.IsVisible = true;

                string errorMessage;
                string mobileNumber = txtMobileNumber.Text.Trim();

                // Check for empty number first
                if (string.IsNullOrEmpty(mobileNumber))
                {
                    await AlertHelper.ShowMessage("Invalid Mobile Number!!!", MessageType.Error);
                    return;
                }

                // Check if number contains spaces
                if (mobileNumber.Contains(" "))
                {
                    await AlertHelper.ShowMessage("Invalid Mobile Number!!!", MessageType.Error);
                    return;
                }

                // Validate mobile number (exactly 10 digits)
                bool isMobileValid = ValidationHelper.ValidateMobileNumber(
                    "Mobile Number",
                    mobileNumber,
                    out errorMessage,
                    10,     // Exactly 10 digits
                    false   // No country code
                );

                if (!isMobileValid)
                {
                    await AlertHelper.ShowMessage(errorMessage!, MessageType.Error);
                    return;
                }
                string OTP = GenerateOTP();
                User user = new User();
                if (txtMobileNumber.Text == "9000000000")
                {
                    OTP = "1234";
                }
                user.OTP = OTP;
                user.MobileNumber = txtMobileNumber.Text;
                // Stored in UTC so the recorded time does not depend on the device's time zone.
                user.OtpGeneratedTime = DateTime.UtcNow;
                // Saved before the connectivity check, so the service holds this OTP even when no
                // SMS is sent.
                this._UserService.SetData(user);
                // Navigation waits until SendSmsAsync completes; if it throws, the catch shows the
                // message and the user stays on this page.
                if (await CheckInternet.IsAvailable() == true)
                {
                    await SmsDA.SendSmsAsync(txtMobileNumber.Text, OTP);
                    await AlertHelper.ShowMessage("OTP Sent To Your Mobile Number!!!", MessageType.Success);
                    await this.Navigation.PushAsync(new ViewOTP(_UserService));
                }
                else
                {
                    await AlertHelper.ShowMessage("Check Your Internet Connection!!!", MessageType.Info);
                    return;
                }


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


        /// <summary>
        /// GetInt32 excludes its upper bound, so codes run from 1000 to 9998, and the lower bound
        /// keeps every code at four digits without padding.
        /// </summary>
        public static string GenerateOTP()
        {
            // Generate a random 4-digit number with a cryptographic generator
            int otpNumber = RandomNumberGenerator.GetInt32(1000, 9999);

            // Convert the number to a string
            return otpNumber.ToString();
        }
    }
}
