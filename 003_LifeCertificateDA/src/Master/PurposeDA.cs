/*
 * Client-side access to the api/Purpose HTTP service. Insert, Update and Delete serialize a
 * Purpose to JSON and hand it to Serialize.SaveData with a verb and path, returning 1 only for the
 * one expected status code. Two GetAll overloads, GetByValue and GetById build a relative URL, GET
 * it with a short-lived HttpClient and deserialize the body. A failure status or a JSON null body
 * becomes an empty list or a new Purpose, so callers never receive null. All methods share the
 * public static BaseURL and APIName fields, which are read afresh on each call.
 */
using LifeCertificateClass.Master.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class PurposeDA
    {
        /// <summary>
        /// Taken from GeneralSettings.ClientBaseAddress once, at type initialization. Each Get
        /// method turns it into a Uri, which throws for a null or relative value.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Purpose";
        /// <summary>
        /// Insert Purpose Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(Purpose IObject)
        {
            // 1 means the service replied 201 Created; every other status maps to 0. The response
            // body is not examined.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, PurposeDA.BaseURL, PurposeDA.APIName + "/add");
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
        /// Update Purpose into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(Purpose IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, PurposeDA.BaseURL, PurposeDA.APIName + "/update");
            // Only 200 OK counts here, so an update answered with 201 or 204 reports 0.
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
        /// Delete Purpose from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(Purpose IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // The path carries IObject.Id (e.g. Id 3 gives api/Purpose/delete/3) while the whole
            // object also goes as the body.
            var response = await Serialize.SaveData("DELETE", jsondata, PurposeDA.BaseURL, PurposeDA.APIName + $"/delete/{IObject.Id}");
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
        /// Get the details of all Purpose 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Purpose>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // A fresh client per call means each request rebuilds the base address from the
            // current BaseURL.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // Read happens before the status check below, so a failed reply's body is downloaded
            // and ignored.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            // A non-success status, or a JSON body of "null", yields an empty list, never null.
            if (!httpResponse.IsSuccessStatusCode) return new List<Purpose>();
            var list = JsonConvert.DeserializeObject<List<Purpose>>(apiResponse) ?? new List<Purpose>();

            return list;
        }

        /// <summary>
        /// Lists the Purpose entries for one department. It follows the same shape as the
        /// parameterless GetAll, but the department name is appended as a path segment.
        /// </summary>
        public static async Task<List<Purpose>> GetAll(string DepartmentName)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // DepartmentName is inserted unescaped, e.g. "D" gives api/Purpose/All/D. An empty
            // name yields api/Purpose/All/ with a trailing slash.
            string url = APIName + "/All/"+ DepartmentName;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A JSON null body gives an empty list, and malformed JSON throws out of the
                // method.
                var list = JsonConvert.DeserializeObject<List<Purpose>>(apiResponse) ?? new List<Purpose>();

                return list;
            }
            else
            {
                // An error status is indistinguishable from a department with no purposes.
                var list = new List<Purpose>();
                return list;
            }
        }

        /// <summary>
        /// Get the details of Purpose according to value
        /// </summary>
        /// <param name="DepartmentName"></param>
        /// <param name="PurposeName"></param>
        /// <returns></returns>
        public static async Task<Purpose> GetByValue(string DepartmentName, string PurposeName)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Two unescaped segments follow /value/: "D" and "P" give api/Purpose/value/D/P.
            string url = APIName + "/value/" + DepartmentName + "/" + PurposeName;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // Whether the lookup fails or the body is null, the caller gets a newly
                // constructed Purpose, not null.
                var item = JsonConvert.DeserializeObject<Purpose>(apiResponse) ?? new Purpose();

                return item;
            }
            else
            {
                var item = new Purpose();
                return item;
            }
        }
        /// <summary>
        /// Get the details of Purpose according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<Purpose> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // e.g. Id 15 requests api/Purpose/15. Network errors thrown by GetAsync propagate to
            // the caller.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<Purpose>(apiResponse) ?? new Purpose();

                return item;
            }
            else
            {
                var item = new Purpose();
                return item;
            }
        }
    }
}
