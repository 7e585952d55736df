/*
 * Maps the DisabilityType list onto REST calls against one API route. For Insert, Update and
 * Delete, the object is serialized with Newtonsoft.Json and sent through Serialize.SaveData, and
 * the HTTP status is turned into 1 or 0. GetAll, GetByValue and GetById each make a GET with a new
 * HttpClient and deserialize the body only on a success status. An empty list or a new
 * DisabilityType stands in for any failed or null result.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class DisabilityTypeDA
    {
        /// <summary>
        /// The address is captured from GeneralSettings at type initialization; changing that
        /// setting afterwards does not move these calls unless this field is reassigned.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/DisabilityType";
        /// <summary>
        /// The indented formatting adds only whitespace, so the server receives the same data as
        /// compact JSON would carry.
        /// </summary>
        public static async Task<int> Insert(DisabilityType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // The result is 1 only for 201 Created; a 200 OK or a 4xx reply both give 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Update(DisabilityType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            // Update and Delete treat only 200 OK as success, so a 204 No Content reply is
            // reported as 0.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(DisabilityType IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // The route carries IObject.Id, so Id 3 targets api/DisabilityType/delete/3, and the
            // full object still travels in the body.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<DisabilityType>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // new Uri throws if BaseURL is null or not an absolute URI, before any request is
            // sent.
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // A JSON body of null deserializes to null, and the ?? turns it into an empty list
            // just as a failed status does.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<DisabilityType>>(Output) ?? new List<DisabilityType>();
            else
                return new List<DisabilityType>();
        }
        public static async Task<DisabilityType> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DisabilityType>(Output) ?? new DisabilityType();
            else
                return new DisabilityType();
        }
        public static async Task<DisabilityType> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 4 gives api/DisabilityType/4; a non-success reply yields a new DisabilityType,
            // not null.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DisabilityType>(Output) ?? new DisabilityType();
            else
                return new DisabilityType();
        }

    }
}
