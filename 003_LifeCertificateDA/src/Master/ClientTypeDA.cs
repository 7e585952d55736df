/*
 * Provides static async calls for the api/ClientType service. Each call serializes or deserializes
 * ClientType with Newtonsoft and uses a new HttpClient that is disposed when the method ends.
 * Insert, Update and Delete report the outcome of Serialize.SaveData as 1 or 0 from one expected
 * status code. The reads fall back to an empty list or a new ClientType when the status is not a
 * success. BaseURL takes GeneralSettings.ClientBaseAddress at type initialization, so changing
 * that setting afterwards has no effect here.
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
    public class ClientTypeDA
    {
        /*API*/
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ClientType";
        public static async Task<int> Insert(ClientType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");
            // An add is a success only on 201 Created. A 200 OK reply gives 0, and a failed
            // connection throws from the awaited call.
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

        public static async Task<int> Update(ClientType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Exactly 200 OK is needed, so a 204 No Content reply to the PUT returns 0.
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

        public static async Task<int> Delete(ClientType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Because SaveData sends DELETE without content, the server identifies the record only
            // through the Id in "api/ClientType/delete/{Id}".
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



        public static async Task<List<ClientType>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            // The body is read first whatever the status. On success a "null" body becomes an
            // empty list through ??, and malformed JSON throws.
            if (response.IsSuccessStatusCode)
            {
                List<ClientType> oList = JsonConvert.DeserializeObject<List<ClientType>>(data) ?? new List<ClientType>();
                return oList;
            }
            else
            {
                return new List<ClientType>();
            }
        }

        public static async Task<ClientType> GetByValue(string Value)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value goes into the path as it stands, so "a?b" requests "api/ClientType/value/a"
            // with "b" as a query string.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ClientType? oList = JsonConvert.DeserializeObject<ClientType>(data) ?? new ClientType();
                return oList;
            }
            else
            {
                return new ClientType();
            }
        }

        public static async Task<ClientType> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 8 becomes "api/ClientType/8". A non-success status returns a default ClientType
            // instead of throwing.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ClientType? oList = JsonConvert.DeserializeObject<ClientType>(data) ?? new ClientType();
                return oList;
            }
            else
            {
                return new ClientType();
            }
        }




    }
}
