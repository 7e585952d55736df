/*
 * Gets one DashboardStaff summary by sending a GET to
 * api/DashboardStaff/value/{client}/{staff}/{month} and deserializing the JSON body. Callers never
 * receive null: errors and JSON null both return a default-constructed DashboardStaff.
 */
using LifeCertificateClass.ClientData.StaffData;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.Dashboard
{
    public class DashboardStaffDA
    {
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/DashboardStaff";
        public static async Task<DashboardStaff> GetByValue(string ClientMobileNo, string StaffMobileNo, string MonthName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            // The values fill the path in client, staff, month order with no separator other than
            // slashes.
            string url = APIName + $"/value/{ClientMobileNo}/{StaffMobileNo}/{MonthName}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                DashboardStaff Object = JsonConvert.DeserializeObject<DashboardStaff>(result) ?? new DashboardStaff();
                return Object;
            }
            return new DashboardStaff();
        }
    }
}
