/*
 * Client-side calls to the ApplicationHistory REST endpoints. Insert, Update and Delete serialize
 * the whole object to indented JSON and pass it to Serialize.SaveData with an HTTP verb and a
 * route under APIName, then reduce the response status to 1 or 0. The read methods each open their
 * own HttpClient against BaseURL, send a GET and deserialize the body. When a call fails they
 * return an empty list or a new ApplicationHistory instead of throwing, so callers cannot tell an
 * HTTP failure from an empty result. The only state the methods share is the two static fields.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicationHistoryDA
    {
        /// <summary>
        /// The value is copied once, when the class is first initialized, so a later change to
        /// GeneralSettings.ClientBaseAddress does not reach this class. The field is public and
        /// writable, so assigning it redirects every later call in this class.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicationHistory";
        #region Methods for ApplicationHistory

        public static async Task<int> Insert(ApplicationHistory IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Only 201 Created counts as success here; a 200 OK or 204 No Content from the server
            // still gives 0.
            if (response.StatusCode == HttpStatusCode.Created)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }


        public static async Task<int> Update(ApplicationHistory IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // Update, unlike Insert, expects exactly 200 OK.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        public static async Task<int> Delete(ApplicationHistory IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id goes into the route and the full object is also sent as the body; an Id of 42
            // gives the route api/ApplicationHistory/delete/42.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Object_Json_Serialized, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        // GetAll
        public static async Task<List<ApplicationHistory>> GetAll(string ClientMobileNumber, string TokenNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The segments are joined as they are, without encoding; mobile 9876543210 and token
            // T1 give api/ApplicationHistory/All/9876543210/T1, which is resolved against
            // BaseAddress.
            string Url = APIName + "/All/" + ClientMobileNumber + "/" + TokenNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            // The body is read before the status is checked and is dropped on failure. Network
            // errors thrown by GetAsync are not caught in this method.
            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A body of literal null deserializes to null, and the ?? turns that into an empty
                // list.
                return JsonConvert.DeserializeObject<List<ApplicationHistory>>(json) ?? new List<ApplicationHistory>();
            }
            else
            {
                return new List<ApplicationHistory>();
            }

        }

        
        public static async Task<ApplicationHistory> GetByValue(string ClientMobileNumber, string TransNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            string Url = APIName + "/value/" + ClientMobileNumber + "/" + TransNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A non-success status, such as a missing record, returns a default-constructed
                // object rather than null, so callers have to inspect its fields.
                return JsonConvert.DeserializeObject<ApplicationHistory>(json) ?? new ApplicationHistory();
            }
            else
            {
                return new ApplicationHistory();
            }
        }

   

        public static async Task<ApplicationHistory> GetById(long Id)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The Id is the only path segment after the API name; an Id of 7 requests
            // api/ApplicationHistory/7.
            string Url = APIName + $"/{Id}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<ApplicationHistory>(json) ?? new ApplicationHistory();
            }
            else
            {
                return new ApplicationHistory();
            }
        }
        #endregion
    }
}
