/*
 * Carries DocumentType records between the client and the web API. Insert, Update and Delete write
 * JSON through Serialize.SaveData, and the reply is judged by one exact status code to give 1 or
 * 0. The three reads each make a GET, parse the body only when the status is a success, and
 * otherwise hand back an empty list or a new DocumentType. BaseURL and APIName form every address.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class DocumentTypeDA
    {
        /// <summary>
        /// This is initialised from GeneralSettings.ClientBaseAddress once per process; reassigning
        /// this field is the only way to point these calls elsewhere afterwards.
        /// </summary>
        public static  string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/DocumentType";

        public static async Task<int> Insert(DocumentType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // Only 201 Created returns 1; every other status, success or not, returns 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(DocumentType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            // A 200 OK is required here, so a server that answers 204 to an update is reported as
            // a failure.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(DocumentType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // The Id travels in the route, so Id 8 gives api/DocumentType/delete/8, and the JSON
            // body is sent too.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<DocumentType>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // A fresh HttpClient is made and disposed for each read, so nothing persists between
            // lookups.
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // On a failed status the body already read is discarded, and an empty list is returned
            // exactly as for a table with no rows.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<DocumentType>>(Output) ?? new List<DocumentType>();
            else
                return new List<DocumentType>();
        }
        public static async Task<DocumentType> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended as written; for example, Passport gives
            // api/DocumentType/value/Passport.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentType>(Output) ?? new DocumentType();
            else
                return new DocumentType();
        }
        public static async Task<DocumentType> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 11 gives api/DocumentType/11; a failed call or a null body yields a new
            // DocumentType.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DocumentType>(Output) ?? new DocumentType();
            else
                return new DocumentType();
        }

    }
}
