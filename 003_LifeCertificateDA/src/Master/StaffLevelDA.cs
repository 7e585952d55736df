/*
 * Maps StaffLevel operations onto the api/StaffLevel HTTP endpoints. Insert, Update and Delete
 * serialize the object to indented JSON and delegate the request to Serialize.SaveData, collapsing
 * the reply to 1 for the one expected status and 0 for all others. GetAll, GetByValue and GetById
 * GET through a short-lived HttpClient and deserialize with Newtonsoft.Json. A failure status or a
 * null body is replaced by an empty list or a new StaffLevel. The public static BaseURL and
 * APIName are read on each call.
 */
using LifeCertificateClass.Master;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class StaffLevelDA
    {
        /// <summary>
        /// Taken from GeneralSettings.ClientBaseAddress at type initialization; new Uri in the Get
        /// methods throws if it is null or relative.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Relative prefix, e.g. api/StaffLevel/All for GetAll; a BaseURL with a path needs a
        /// trailing '/' for this to append.
        /// </summary>
        public static string APIName = "api/StaffLevel";
        /// <summary>
        /// Insert StaffLevel Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(StaffLevel IObject)
        {
            // Returns 1 only for 201 Created; 200 and every other status return 0.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, StaffLevelDA.BaseURL, StaffLevelDA.APIName + "/add");
            if(response.StatusCode == System.Net.HttpStatusCode.Created)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Update StaffLevel into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(StaffLevel IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, StaffLevelDA.BaseURL, StaffLevelDA.APIName + "/update");
            // Success means exactly 200 OK here, so a 204 reply reports 0.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Delete StaffLevel from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(StaffLevel IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Id 2 gives api/StaffLevel/delete/2, and the full object is also sent as the DELETE
            // body.
            var response = await Serialize.SaveData("DELETE", jsondata, StaffLevelDA.BaseURL, StaffLevelDA.APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Get the details of all StaffLevel 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<StaffLevel>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // A new client per request, disposed on return. Exceptions from GetAsync, such as an
            // unreachable host, reach the caller.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The body is read regardless of status, before the branch decides whether to use it.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // ?? replaces a JSON null body with an empty list, while a malformed body throws.
                var list = JsonConvert.DeserializeObject<List<StaffLevel>>(apiResponse) ?? new List<StaffLevel>();

                return list;
            }
            else
            {
                // An error status gives the same empty list as a service with no levels.
                var list = new List<StaffLevel>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of StaffLevel according to value
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static async Task<StaffLevel> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended without escaping, e.g. "L1" gives api/StaffLevel/value/L1.
            string url = APIName + "/value/" + Value;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // Both this fallback and the failure branch return a default StaffLevel rather
                // than null.
                var item = JsonConvert.DeserializeObject<StaffLevel>(apiResponse) ?? new StaffLevel();

                return item;
            }
            else
            {
                var item = new StaffLevel();
                return item;
            }
        }
        /// <summary>
        /// Get the details of StaffLevel according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<StaffLevel> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The Id is written into the path as a decimal number, e.g. 6 gives api/StaffLevel/6.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<StaffLevel>(apiResponse) ?? new StaffLevel();

                return item;
            }
            else
            {
                var item = new StaffLevel();
                return item;
            }
        }
    }
}
