/*
 * Asks the api/SupportedVersion service for its current version string, using BaseURL captured
 * from GeneralSettings.ClientBaseAddress when the class is initialized.
 */
using LifeCertificateClass;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LifeCertificateDA
{
    public class SupportedVersionDA
    {
        /*API*/
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/SupportedVersion";

        public static async Task<string> GetCurrentVersion()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/CurrentVersion";
            HttpResponseMessage response = await client.GetAsync(URL);
            // Any non-success status returns the string "0" instead of a version. A network
            // failure throws.
            if (response.IsSuccessStatusCode)
            {
                string data = await response.Content.ReadAsStringAsync();
                // Trim removes surrounding whitespace, such as a trailing newline, but keeps any
                // JSON quotes in the body.
                return data.Trim();
            }
            else { return "0"; }
        }

    }
}
