using LifeCertificateClass;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LifeCertificateDA
{
    public class SmsDA
    {
        #region Class
        public class Campaign
        {

            public string CampId { get; set; }
        }
        #endregion

        /// <summary>
        /// Returns the SMS gateway's raw response text, or null if the request throws. A
        /// non-success status code still returns its body rather than null.
        /// </summary>
        public static async Task<string> SendSmsAsync(string mobileNumber, string OTP)
        {
            // mobileNumber and OTP are URL-encoded, so an '&', '#' or space in them stays inside
            // their own query values.
            string url = $"{GeneralSettings.SmsGatewayAddress}?" +
             $"username=YOUR_USERNAME&apikey=YOUR_API_KEY&senderid=SENDER&templateid=YOUR_TEMPLATE_ID&mobile={Uri.EscapeDataString(mobileNumber)}&message=Dear Customer, Your OTP for Login is {Uri.EscapeDataString(OTP)}.Use this OTP to Validate, Thank you.Regards, CIVICORP";
            using (HttpClientHandler handler = new HttpClientHandler())
            {
                using (var client = new HttpClient(handler))
                {
                    //Add User-Agent Header -> Some servers block requests without a proper User-Agent
                    client.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (Windows NT 10.0; Win64; x64)");
                    try
                    {
                        // Make a GET request to the SMS API
                        var response = await client.GetAsync(url);

                        // Read and return the response
                        string res = await response.Content.ReadAsStringAsync();
                        return res;
                    }
                    catch (Exception ex)
                    {
                        // The exception is only written to the console; callers see nothing but
                        // the null return.
                        Console.WriteLine("SMS sending failed: " + ex.Message);
                        return null;
                    }
                }
            }
        }
    }
}
