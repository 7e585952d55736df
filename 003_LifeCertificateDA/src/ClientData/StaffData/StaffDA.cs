/*
 * Manages Staff records through the api/Staff routes. Reads are mostly scoped by a client mobile
 * number in the path. Writes serialize the Staff to indented JSON and pass it to
 * Serialize.SaveData with POST, PUT or DELETE, then reduce the response status to 1 or 0. Reads
 * create a new HttpClient on BaseURL, send a GET, and deserialize the body. On failure they return
 * an empty list or a default Staff instead of null. BaseURL and APIName are static fields that
 * every method reads on each call.
 */
using System.Net;
using LifeCertificateClass.ClientData.StaffData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.StaffData
{
    public class StaffDA
    {
        /// <summary>
        /// Takes its value from GeneralSettings.ClientBaseAddress on first use of the type. Paths
        /// resolve against it by Uri rules, so a trailing slash on the base decides whether its
        /// last segment is kept.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Staff";
        #region Methods

        /// <summary>
        /// Returns 1 only for 201 Created. Every other status, including 200 OK, returns 0.
        /// </summary>
        public static async Task<int> Insert(Staff IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", strJsonFormat, BaseURL, APIName + "/add");
            if (response.StatusCode == HttpStatusCode.Created)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// Success means exactly 200 OK, and 204 No Content returns 0.
        /// </summary>
        public static async Task<int> Update(Staff IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", strJsonFormat, BaseURL, APIName + "/update");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }

            return Result;
        }

        public static async Task<int> Delete(Staff IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id goes into the route as well as the body. For example, Id 15 gives
            // api/Staff/delete/15.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", strJsonFormat, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }

            return Result;
        }

        /// <summary>
        /// Lists all staff for one client. Failure and a JSON null body both return an empty list.
        /// </summary>
        public static async Task<List<Staff>> GetAll(string ClientMobileNumber)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/All/" + ClientMobileNumber;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Staff> ObjectList = JsonConvert.DeserializeObject<List<Staff>>(result) ?? new List<Staff>();
                return ObjectList;
            }
            return new List<Staff>();
        }

        /// <summary>
        /// The route segment is spelled AllByLevel with a capital A, and the path is
        /// AllByLevel/{client}/{level}.
        /// </summary>
        public static async Task<List<Staff>> GetAllByLevel(string ClientMobileNumber, string StaffLevelName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/AllByLevel/" + ClientMobileNumber + "/" + StaffLevelName;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Staff> ObjectList = JsonConvert.DeserializeObject<List<Staff>>(result) ?? new List<Staff>();
                return ObjectList;
            }
            return new List<Staff>();
        }

        /// <summary>
        /// Finds one staff member by client number and staff mobile number. A miss returns new
        /// Staff() rather than null, so callers must check its fields.
        /// </summary>
        public static async Task<Staff> GetByValue(string ClientMobileNumber, string StaffMobileNumber)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + ClientMobileNumber + "/" + StaffMobileNumber;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Staff Object = JsonConvert.DeserializeObject<Staff>(result) ?? new Staff();
                return Object;
            }
            return new Staff();
        }

        /// <summary>
        /// Looks up staff by Id only, with no client number in the route. On failure it returns a
        /// default Staff.
        /// </summary>
        public static async Task<Staff> GetById(long Id)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Staff status = JsonConvert.DeserializeObject<Staff>(result) ?? new Staff();
                return status;
            }
            return new Staff();
        }
        #endregion Methods
    }
}
