/*
 * Sends Client records to and from the client HTTP API under the route prefix held in APIName.
 * Writes serialize the Client to indented JSON, pass it to Serialize.SaveData with an HTTP verb
 * and a relative path, and reduce the response status to 1 or 0. Reads open a new HttpClient on
 * BaseURL for each call, GET a path, and deserialize the JSON body. A failed read returns an empty
 * list or a new default Client, never null. Every call reads the static BaseURL and APIName, so
 * reassigning either one redirects all later calls from this class.
 */
using System.Net;
using LifeCertificateClass.ClientData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData
{
    public class ClientDA
    {
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Has no leading slash, so each route stays relative to the path of the base address.
        /// </summary>
        public static string APIName = "api/Client";
        #region Methods

        /// <summary>
        /// Returns 1 only when the server answers 201 Created. Any other status, even 200 OK, gives
        /// 0, and the caller learns no reason for the failure.
        /// </summary>
        public static async Task<int> Insert(Client IObject)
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
        /// Returns 1 only for 200 OK, and 204 No Content or any other status gives 0.
        /// </summary>
        public static async Task<int> Update(Client IObject)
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

        public static async Task<int> Delete(Client IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id goes into the path and is also in the JSON body. For example, Id 42 gives
            // api/Client/delete/42. Only 200 OK counts as success.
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
        /// A non-success status or a body of JSON null returns an empty list, so an empty result
        /// looks the same as a failed call.
        /// </summary>
        public static async Task<List<Client>> GetAll()
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/All";
            var response = await client.GetAsync(url);
            // The body is read before the status is checked, so error bodies are read too and then
            // discarded.
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Client> ObjectList = JsonConvert.DeserializeObject<List<Client>>(result) ?? new List<Client>();
                return ObjectList;
            }
            return new List<Client>();
        }

        public static async Task<List<Client>> GetAllByStatus(string ClientStatusName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            // The status name goes into the path unchanged, so Active becomes
            // api/Client/allByStatus/Active.
            string url = APIName + $"/allByStatus/{ClientStatusName}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Client> ObjectList = JsonConvert.DeserializeObject<List<Client>>(result) ?? new List<Client>();
                return ObjectList;
            }
            return new List<Client>();
        }

        /// <summary>
        /// The mobile number is appended after value/. On failure the method returns a
        /// default-constructed Client instead of null, so callers must check its fields to detect a
        /// miss.
        /// </summary>
        public static async Task<Client> GetByValue(string ClientMobile)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + ClientMobile;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Client Object = JsonConvert.DeserializeObject<Client>(result) ?? new Client();
                return Object;
            }
            return new Client();
        }

        /// <summary>
        /// Uses the same fallback as GetByValue: an unknown Id or an error status returns new
        /// Client().
        /// </summary>
        public static async Task<Client> GetById(long Id)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Client status = JsonConvert.DeserializeObject<Client>(result) ?? new Client();
                return status;
            }
            return new Client();
        }
        #endregion Methods
    }
}
