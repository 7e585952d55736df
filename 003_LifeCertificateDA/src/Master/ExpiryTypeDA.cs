/*
 * Reads and writes ExpiryType records through a web API. The three write methods serialize the
 * record with Newtonsoft.Json, send it via Serialize.SaveData with a verb and route, and report 1
 * only for the status each one expects. The three read methods do their own GET on a short-lived
 * HttpClient and replace failures or null bodies with an empty list or a new ExpiryType. Every
 * address comes from BaseURL plus APIName.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class ExpiryTypeDA
    {
        /// <summary>
        /// The setting is copied here when the type initializes, so later edits to GeneralSettings
        /// do not reach these calls unless this field is also set.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/ExpiryType";
        public static async Task<int> Insert(ExpiryType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // Insert succeeds only on 201 Created, so a 200 OK from the add route returns 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(ExpiryType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            // For Update and Delete only 200 OK gives 1, so a 202 or 204 reply gives 0.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(ExpiryType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // With Id 1 the route is api/ExpiryType/delete/1, and the object is also serialized
            // into the request body.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<ExpiryType>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // The base must be an absolute URI, or the Uri constructor throws before the request
            // is made; a trailing slash keeps any path on it.
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // A body of null deserializes to null and falls back to an empty list, the same result
            // as a failed status.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<ExpiryType>>(Output) ?? new List<ExpiryType>();
            else
                return new List<ExpiryType>();
        }
        public static async Task<ExpiryType> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is joined to the route unchanged; for example, Annual gives
            // api/ExpiryType/value/Annual.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ExpiryType>(Output) ?? new ExpiryType();
            else
                return new ExpiryType();
        }
        public static async Task<ExpiryType> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 10 requests api/ExpiryType/10, and the method returns a new ExpiryType instead of
            // null on failure.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ExpiryType>(Output) ?? new ExpiryType();
            else
                return new ExpiryType();
        }

    }
}
