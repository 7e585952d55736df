using System.Security.Cryptography;

namespace LifeCertificateDA
{
    /// <summary>
    /// Holds the API base addresses; ClientBaseAddress selects which one the data-access classes
    /// use.
    /// </summary>
    public static class GeneralSettings
    {
        public static string ClientBaseAddressOnline = "https://LifeCertificateAPI.provider.example/";
        public static string ClientBaseAddressMars = "https://api.partner.example/";
        public static string ClientBaseAddressLocal = "http://localhost:5127/";

        public static string UploadFolder = "UploadedData/";
        /// <summary>
        /// The SMS gateway (SmsDA) and the IFSC lookup (BankBranchDetailDA) are not part of the API.
        /// Unlike ClientBaseAddress they are read on every call, so a change reaches them at once.
        /// </summary>
        public static string SmsGatewayAddress = "https://smsatm.net/v3/api.php";
        public static string IfscLookupAddress = "https://ifsc.razorpay.com/";
        /// <summary>
        /// Each DA class copies this into its own BaseURL once, when that class is first used, so
        /// changing it afterwards does not reach classes already in use.
        /// </summary>
        public static string ClientBaseAddress = ClientBaseAddressMars;

    }
}
