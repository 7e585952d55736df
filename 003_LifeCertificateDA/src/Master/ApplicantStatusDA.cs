/*
 * Reads and writes ApplicantStatus records through the api/ApplicantStatus service. Writes
 * serialize the object to indented JSON and pass it, with an HTTP verb, to Serialize.SaveData.
 * They turn the response into 1 when the status matches what that verb expects and 0 otherwise.
 * Reads build a relative URL, send a GET on a fresh HttpClient that is disposed when the method
 * returns, and fall back to empty results on failure. The only shared state is the two static
 * strings, and BaseURL keeps whatever ClientBaseAddress held when the class was first initialized.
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
    public class ApplicantStatusDA
    {
        /*API*/
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Changing this prefix moves all six calls at once, because each builds its path by
        /// appending to it.
        /// </summary>
        public static string APIName = "api/ApplicantStatus";
        public static async Task<int> Insert(ApplicantStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");
            // An add needs exactly 201 Created. Any other status, including 200 OK, returns 0.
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

        public static async Task<int> Update(ApplicantStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", JSON, BaseURL, APIName + "/update");
            // An update needs exactly 200 OK. A 204 No Content reply to the PUT yields 0 even
            // though the server accepted it.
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

        public static async Task<int> Delete(ApplicantStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Only the Id in the path reaches the server, for example
            // "api/ApplicantStatus/delete/3", because SaveData issues the DELETE without content.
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

        public static async Task<List<ApplicantStatus>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            // The body has already been read whatever the status. On success a "null" body becomes
            // an empty list through ??, and malformed JSON throws from DeserializeObject.
            if (response.IsSuccessStatusCode)
            {
                List<ApplicantStatus> oList = JsonConvert.DeserializeObject<List<ApplicantStatus>>(data) ?? new List<ApplicantStatus>();
                return oList;
            }
            else
            {
                return new List<ApplicantStatus>();
            }
        }

        public static async Task<ApplicantStatus> GetByValue(string Value)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value goes into the path unescaped, so "a?b" requests "api/ApplicantStatus/value/a"
            // with "b" as a query string.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ApplicantStatus? oList = JsonConvert.DeserializeObject<ApplicantStatus>(data) ?? new ApplicantStatus();
                return oList;
            }
            else
            {
                return new ApplicantStatus();
            }
        }

        public static async Task<ApplicantStatus> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 12 gives "api/ApplicantStatus/12". A non-success status returns a default
            // ApplicantStatus instead of throwing.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ApplicantStatus? oList = JsonConvert.DeserializeObject<ApplicantStatus>(data) ?? new ApplicantStatus();
                return oList;
            }
            else
            {
                return new ApplicantStatus();
            }
        }

    }
}
