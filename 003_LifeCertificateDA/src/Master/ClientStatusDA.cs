/*
 * Maps ClientStatus records to and from the api/ClientStatus service. The writes serialize the
 * object and let Serialize.SaveData choose POST, PUT or DELETE, then turn the response into 1 when
 * the status is exactly the expected one and 0 otherwise. The reads send GETs on short-lived
 * HttpClients and substitute empty results for failed responses. BaseURL is copied from
 * GeneralSettings.ClientBaseAddress once, at type initialization, so later edits to that setting
 * do not redirect these calls.
 */
using LifeCertificateClass;
using LifeCertificateClass.Master;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class ClientStatusDA
    {
        /*API*/
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ClientStatus";
        public static async Task<int> Insert(ClientStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");
            // Only 201 Created returns 1. A server that replies 200 OK to the add is counted as a
            // failure.
            if (response.StatusCode == HttpStatusCode.Created)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public static async Task<int> Update(ClientStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // A PUT succeeds only on 200 OK. A 204 No Content reply returns 0.
            HttpResponseMessage response = await Serialize.SaveData("PUT", JSON, BaseURL, APIName + "/update");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public static async Task<int> Delete(ClientStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // SaveData sends the DELETE without a body, so the Id in the path, for example
            // "api/ClientStatus/delete/4", alone selects the record.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", JSON, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == HttpStatusCode.OK)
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
        /// A non-success status, or a "null" body, gives an empty list.
        /// </summary>
        public static async Task<List<ClientStatus>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            // The body has already been read at this point whatever the status. After a success,
            // malformed JSON throws from DeserializeObject instead of returning an empty list.
            if (!response.IsSuccessStatusCode) return new List<ClientStatus>();
            List<ClientStatus> oList = JsonConvert.DeserializeObject<List<ClientStatus>>(data) ?? new List<ClientStatus>();
            return oList;
        }

        /// <summary>
        /// A non-success status returns a default ClientStatus. Value is not escaped.
        /// </summary>
        public static async Task<ClientStatus> GetByValue(string Value)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // For example, "a/b" requests "api/ClientStatus/value/a/b", which has one more segment
            // than the route for a single value.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (!response.IsSuccessStatusCode) return new ClientStatus();
            ClientStatus? oList = JsonConvert.DeserializeObject<ClientStatus>(data) ?? new ClientStatus();
            return oList;
        }

        /// <summary>
        /// As in GetByValue, a non-success status here returns a default ClientStatus.
        /// </summary>
        public static async Task<ClientStatus> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 4 gives "api/ClientStatus/4". The returned default ClientStatus cannot be told
            // apart from a fetched record with default fields.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ClientStatus? oList = JsonConvert.DeserializeObject<ClientStatus>(data) ?? new ClientStatus();
                return oList;
            }
            else
            {
                return new ClientStatus();
            }
        }
    }
}
