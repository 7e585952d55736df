/*
 * Exchanges AttachmentType records with the api/AttachmentType service as JSON. The three writes
 * go through Serialize.SaveData, and each reports success as 1 only when the status is the one
 * expected for its verb. The three reads open their own HttpClient against BaseURL and never
 * return null: they give an empty list or a new AttachmentType when the status is not a success.
 * BaseURL is read from GeneralSettings.ClientBaseAddress once, when the class is initialized, so a
 * later change to that setting leaves it unchanged.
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
    public class AttachmentTypeDA
    {
        /*API*/      
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Every request path starts with this prefix. GetAll, for example, resolves to
        /// "api/AttachmentType/All" under BaseURL.
        /// </summary>
        public static string APIName = "api/AttachmentType";


        public static async Task<int> Insert(AttachmentType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");

            // An add is a success only on 201 Created. A 200 OK or any error status gives 0, and a
            // network failure throws instead of returning.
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

        public static async Task<int> Update(AttachmentType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", JSON, BaseURL, APIName + "/update");
            // Update accepts only 200 OK, so a 204 No Content reply is reported as 0.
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

        public static async Task<int> Delete(AttachmentType IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // No content travels with the DELETE in SaveData, so the server sees only the Id, for
            // example "api/AttachmentType/delete/9".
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

        public static async Task<List<AttachmentType>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            // The body is read even on failure. After a success a "null" body turns into an empty
            // list through ??, and malformed JSON throws.
            if (response.IsSuccessStatusCode)
            {
                List<AttachmentType> oList = JsonConvert.DeserializeObject<List<AttachmentType>>(data) ?? new List<AttachmentType>();
                return oList;
            }
            else
            {
                return new List<AttachmentType>();
            }
        }

        public static async Task<AttachmentType> GetByValue(string Value)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is concatenated without escaping, so "x#y" requests
            // "api/AttachmentType/value/x" and "#y" becomes a fragment that the request leaves
            // out.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                AttachmentType? oList = JsonConvert.DeserializeObject<AttachmentType>(data) ?? new AttachmentType();
                return oList;
            }
            else
            {
                return new AttachmentType();
            }
        }

        public static async Task<AttachmentType> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 9 becomes "api/AttachmentType/9". A non-success status returns a default
            // AttachmentType rather than null or an exception.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                AttachmentType? oList = JsonConvert.DeserializeObject<AttachmentType>(data) ?? new AttachmentType();
                return oList;
            }
            else
            {
                return new AttachmentType();
            }
        }

    
    
    }
}
