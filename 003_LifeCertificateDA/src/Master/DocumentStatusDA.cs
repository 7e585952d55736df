/*
 * Lets callers add, change, remove and fetch DocumentStatus entries through a web API. The write
 * methods serialize the entry to indented JSON and pass it with POST, PUT or DELETE to
 * Serialize.SaveData, then map one expected status code to 1 and anything else to 0. The lookups
 * call the API directly with a per-call HttpClient. BaseURL and APIName are shared by all six
 * methods and form their addresses.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    /// <summary>
    /// Client for the document status list. A read that gets a non-success status returns an
    /// empty list or a default DocumentStatus.
    /// </summary>
    public class DocumentStatusDA
    {
        /// <summary>
        /// This is set once from GeneralSettings when the type is first touched, so it keeps that
        /// value until code assigns this public field directly.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/DocumentStatus";


        public static async Task<int> Insert(DocumentStatus IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // Success here means exactly 201 Created; for example, a 200 OK answer to the add
            // route still returns 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(DocumentStatus IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // The PUT route has no Id, so the record to change is known only from the serialized
            // body.
            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(DocumentStatus IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // Id 2 yields api/DocumentStatus/delete/2, and the serialized object is sent alongside
            // it.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<DocumentStatus>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // A non-success status, or a "null" body, gives an empty list.
            if (!response.IsSuccessStatusCode) return new List<DocumentStatus>();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<DocumentStatus>>(Output) ?? new List<DocumentStatus>();
        }
        public static async Task<DocumentStatus> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The Value text is joined onto the path unchanged; for example, Pending gives
            // api/DocumentStatus/value/Pending.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // The early return skips deserialization, so an error body from the server is never
            // parsed.
            if (!response.IsSuccessStatusCode) return new DocumentStatus();
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentStatus>(Output) ?? new DocumentStatus();
        }
        public static async Task<DocumentStatus> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 6 requests api/DocumentStatus/6; the result is a new DocumentStatus rather than
            // null when the call fails or the body is null.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentStatus>(Output) ?? new DocumentStatus();
            else
                return new DocumentStatus();
        }

    }
}
