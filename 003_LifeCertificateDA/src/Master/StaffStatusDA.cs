/*
 * Gives the rest of the program HTTP access to StaffStatus records at api/StaffStatus. Writes
 * serialize the object to indented JSON and hand it, with a verb and path, to Serialize.SaveData,
 * returning 1 for 201 on insert or 200 on update and delete, and 0 otherwise. Reads GET with a
 * per-call HttpClient, deserialize the body, and return an empty list or a new StaffStatus on
 * failure or a null body. Every URL is assembled from the shared static BaseURL and APIName.
 */
using LifeCertificateClass.Master;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class StaffStatusDA
    {
        /// <summary>
        /// Set once from GeneralSettings.ClientBaseAddress at type initialization; an invalid or
        /// null value makes new Uri throw in each Get method.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Relative segment joined to every endpoint and resolved against BaseURL, e.g.
        /// api/StaffStatus/add for Insert.
        /// </summary>
        public static string APIName = "api/StaffStatus";
        /// <summary>
        /// Insert StaffStatus Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(StaffStatus IObject)
        {
            // Only 201 Created yields 1, and every other status yields 0, even 200.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, StaffStatusDA.BaseURL, StaffStatusDA.APIName + "/add");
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
        /// Update StaffStatus into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(StaffStatus IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, StaffStatusDA.BaseURL, StaffStatusDA.APIName + "/update");
            // Update requires 200 OK exactly, so other success codes are reported as 0.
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
        /// Delete StaffStatus from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(StaffStatus IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // e.g. Id 12 gives api/StaffStatus/delete/12, and the serialized object goes along in
            // the body too.
            var response = await Serialize.SaveData("DELETE", jsondata, StaffStatusDA.BaseURL, StaffStatusDA.APIName + $"/delete/{IObject.Id}");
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
        /// Get the details of all StaffStatus 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<StaffStatus>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // One client per call. GetAsync throws when the request cannot be sent, and that
            // exception is not caught.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The body is read before the status is tested, so it is fetched even on failure.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A JSON null body becomes an empty list, while malformed JSON throws from
                // DeserializeObject.
                var list = JsonConvert.DeserializeObject<List<StaffStatus>>(apiResponse) ?? new List<StaffStatus>();

                return list;
            }
            else
            {
                // A failure returns the same empty list as an empty result.
                var list = new List<StaffStatus>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of StaffStatus according to value
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static async Task<StaffStatus> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is inserted unescaped, e.g. "Active" gives api/StaffStatus/value/Active.
            string url = APIName + "/value/" + Value;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A null result is replaced by a new StaffStatus, as on failure, so callers never
                // get null.
                var item = JsonConvert.DeserializeObject<StaffStatus>(apiResponse) ?? new StaffStatus();

                return item;
            }
            else
            {
                var item = new StaffStatus();
                return item;
            }
        }
        /// <summary>
        /// Get the details of StaffStatus according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<StaffStatus> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // e.g. Id 30 requests api/StaffStatus/30.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<StaffStatus>(apiResponse) ?? new StaffStatus();

                return item;
            }
            else
            {
                var item = new StaffStatus();
                return item;
            }
        }
    }
}
