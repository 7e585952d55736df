/*
 * Talks to the api/Salutation web service on behalf of the caller. Insert, Update and Delete turn
 * a Salutation into indented JSON and pass it with an HTTP verb and a path to Serialize.SaveData,
 * reporting success as 1 and anything else as 0. GetAll, GetByValue and GetById issue GETs through
 * a per-call HttpClient and map a failure status or a JSON null body to an empty list or a new
 * Salutation. URLs are built from the shared static BaseURL and APIName at each call.
 */
using LifeCertificateClass.Master;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class SalutationDA
    {
        /// <summary>
        /// Initialized from GeneralSettings.ClientBaseAddress at type initialization and then
        /// independent of it. It must be an absolute URI, or new Uri throws in the Get methods.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Relative, so it is resolved against BaseURL; a base path without a trailing '/' would
        /// lose its last segment.
        /// </summary>
        public static string APIName = "api/Salutation";
        /// <summary>
        /// Insert Salutation Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(Salutation IObject)
        {
            // Only 201 Created gives 1. Other codes, including 200, give 0, and exceptions from
            // SaveData pass through.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, SalutationDA.BaseURL, SalutationDA.APIName + "/add");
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
        /// Update Salutation into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(Salutation IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, SalutationDA.BaseURL, SalutationDA.APIName + "/update");
            // Update accepts 200 OK alone as success, so a 204 reply is reported as failure.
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
        /// Delete Salutation from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(Salutation IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // e.g. Id 4 targets api/Salutation/delete/4, and the serialized object is still sent
            // as the body.
            var response = await Serialize.SaveData("DELETE", jsondata, SalutationDA.BaseURL, SalutationDA.APIName + $"/delete/{IObject.Id}");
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
        /// Get the details of all Salutation 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Salutation>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // Each call builds and disposes its own client. GetAsync throws on unreachable hosts,
            // uncaught here.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The body is awaited before the status is known, so it is fetched even when the
            // branch below discards it.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // JSON null gives an empty list via ??, and malformed JSON throws from
                // DeserializeObject.
                var list = JsonConvert.DeserializeObject<List<Salutation>>(apiResponse) ?? new List<Salutation>();

                return list;
            }
            else
            {
                // Failure and an empty result both arrive as an empty list.
                var list = new List<Salutation>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of Salutation according to value
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static async Task<Salutation> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended unescaped: "Mr" gives api/Salutation/value/Mr.
            string url = APIName + "/value/" + Value;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A miss never returns null; it returns a default Salutation instead.
                var item = JsonConvert.DeserializeObject<Salutation>(apiResponse) ?? new Salutation();

                return item;
            }
            else
            {
                var item = new Salutation();
                return item;
            }
        }
        /// <summary>
        /// Get the details of Salutation according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<Salutation> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 11 becomes api/Salutation/11.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<Salutation>(apiResponse) ?? new Salutation();

                return item;
            }
            else
            {
                var item = new Salutation();
                return item;
            }
        }
    }
}
