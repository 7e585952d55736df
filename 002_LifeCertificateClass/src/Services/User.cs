/*
 * Holds a mobile number, an OTP and the time that OTP was generated.
 */
namespace LifeCertificateClass.Services
{
    public class User
    {
        public String? MobileNumber { get; set; }
        public string? OTP { get; set; }
        public DateTime OtpGeneratedTime { get; set; }
    }
}
