/*
 * Client for the api/Scheme HTTP service. Its write methods serialize a Scheme as indented JSON
 * and send it through Serialize.SaveData, returning 1 only for 201 Created on insert or 200 OK on
 * update and delete. Its read methods GET a relative URL through a fresh HttpClient each call and
 * deserialize the reply. A failed status or a null body turns into an empty list or a new Scheme.
 * All calls depend on the shared static BaseURL and APIName fields.
 */
using LifeCertificateClass.Master;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class SchemeDA
    {
        /// <summary>
        /// Snapshot of GeneralSettings.ClientBaseAddress taken at type initialization. Reassigning
        /// this public field changes the target of every later call.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Combined with suffixes such as /add or /{Id}, then resolved relative to BaseURL by
        /// HttpClient.
        /// </summary>
        public static string APIName = "api/Scheme";
        /// <summary>
        /// Insert Scheme Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(Scheme IObject)
        {
            // 201 Created maps to 1, and anything else, including 200, maps to 0.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, SchemeDA.BaseURL, SchemeDA.APIName + "/add");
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
        /// Update Scheme into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(Scheme IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, SchemeDA.BaseURL, SchemeDA.APIName + "/update");
            // Exactly 200 OK counts as success, so other 2xx codes are reported as 0.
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
        /// Delete Scheme from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(Scheme IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // The path uses IObject.Id (e.g. Id 8 gives api/Scheme/delete/8), and the body repeats
            // the full object.
            var response = await Serialize.SaveData("DELETE", jsondata, SchemeDA.BaseURL, SchemeDA.APIName + $"/delete/{IObject.Id}");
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
        /// Get the details of all Scheme 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Scheme>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // Per-call client. Network failures throw from GetAsync and are not handled in this
            // method.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The body is read first and only checked afterwards, so it is downloaded even for
            // failures.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // JSON null becomes an empty list, and invalid JSON throws.
                var list = JsonConvert.DeserializeObject<List<Scheme>>(apiResponse) ?? new List<Scheme>();

                return list;
            }
            else
            {
                // Callers cannot tell a service error from an empty scheme list.
                var list = new List<Scheme>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of Scheme according to value
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static async Task<Scheme> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is concatenated unescaped, e.g. "S" gives api/Scheme/value/S.
            string url = APIName + "/value/" + Value;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A null result falls back to a new Scheme, as the failure branch does, so null is
                // never returned.
                var item = JsonConvert.DeserializeObject<Scheme>(apiResponse) ?? new Scheme();

                return item;
            }
            else
            {
                var item = new Scheme();
                return item;
            }
        }
        /// <summary>
        /// Get the details of Scheme according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<Scheme> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // e.g. Id 20 requests api/Scheme/20.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<Scheme>(apiResponse) ?? new Scheme();

                return item;
            }
            else
            {
                var item = new Scheme();
                return item;
            }
        }
    }
}
