/*
 * Performs create, update, delete and lookup of Designation records over HTTP. Writes go through
 * Serialize.SaveData as indented JSON, and each returns 1 only when the reply carries the single
 * status code that method expects. Reads open a disposable HttpClient per call and substitute an
 * empty list or a fresh Designation when the call fails or the JSON body is null. BaseURL and
 * APIName together form every address.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class DesignationDA
    {
        /// <summary>
        /// A static initializer copies the setting once per process, and because the field is
        /// public and writable, code elsewhere can redirect all calls by assigning it.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/Designation";

        public static async Task<int> Insert(Designation IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // Insert expects 201 Created, while Update and Delete expect 200 OK; any other status,
            // including another success code, gives 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(Designation IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // No Id is placed in the route here, so the serialized body is the only carrier of
            // which record to change.
            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(Designation IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // For Id 9 the address is api/Designation/delete/9, and the JSON body is sent as well.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<Designation>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Designation>>(Output) ?? new List<Designation>();
            else
                return new List<Designation>();
        }
        public static async Task<Designation> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended to the path as given; for example, Clerk gives
            // api/Designation/value/Clerk.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // The body is read before the status test, and on failure it is dropped in favour of a
            // new Designation, so the result is not null.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Designation>(Output) ?? new Designation();
            else
                return new Designation();
        }
        public static async Task<Designation> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Designation>(Output) ?? new Designation();
            else
                return new Designation();
        }

    }
}
