/*
 * Handles Gender records through calls to a web API. Insert, Update and Delete send the record as
 * JSON via Serialize.SaveData and reduce the status to 1 or 0. GetAll, GetByValue and GetById
 * issue plain GETs, parse the body on a success status, and return an empty list or a new Gender
 * otherwise. The static BaseURL and APIName are the only state, and every method reads them.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class GenderDA
    {
        /// <summary>
        /// This is evaluated once, when the class is first used, so it keeps the address
        /// GeneralSettings held at that moment.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/Gender";



        public static async Task<int> Insert(Gender IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // The check is for 201 Created exactly; a 200 OK reply to add gives 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(Gender IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            // This route has no Id, so the server can learn which Gender to change only from the
            // JSON body.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(Gender IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // Id 2 targets api/Gender/delete/2, and the full object is still sent in the body.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<Gender>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // The response body is read first and used only here; on failure it is discarded for
            // an empty list.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Gender>>(Output) ?? new List<Gender>();
            else
                return new List<Gender>();
        }
        public static async Task<Gender> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended unchanged; for example, Female gives api/Gender/value/Female.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Gender>(Output) ?? new Gender();
            else
                return new Gender();
        }
        public static async Task<Gender> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // For Id 1 the call is api/Gender/1; a failed status or a null body yields a new
            // Gender, never null.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Gender>(Output) ?? new Gender();
            else
                return new Gender();
        }

    }
}
