/*
 * Gets one DashboardModerator summary by sending a GET to
 * api/DashboardModerator/value/{client}/{staff}/{month} on a new HttpClient and deserializing the
 * JSON reply. A failed status or a JSON null body returns a default-constructed DashboardModerator
 * rather than null.
 */
using LifeCertificateClass.ClientData.StaffData;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.Dashboard
{
    public class DashboardModeratorDA
    {
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/DashboardModerator";
        public static async Task<DashboardModerator> GetByValue(string ClientMobileNo, string StaffMobileNo, string MonthName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            // The three values fill the path in this fixed order, so swapping the client and staff
            // numbers requests a different resource.
            string url = APIName + $"/value/{ClientMobileNo}/{StaffMobileNo}/{MonthName}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                DashboardModerator Object = JsonConvert.DeserializeObject<DashboardModerator>(result) ?? new DashboardModerator();
                return Object;
            }
            return new DashboardModerator();
        }
    }
}
