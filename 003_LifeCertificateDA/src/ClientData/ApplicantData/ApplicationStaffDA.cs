/*
 * Client-side data access for the ApplicationStaff endpoints. The write methods send the
 * serialized object through Serialize.SaveData and map the status to 1 or 0. The GET methods build
 * a route from their string arguments, call the API with a fresh HttpClient and deserialize the
 * reply. They fall back to an empty list or a new ApplicationStaff on any non-success status or a
 * null body. Besides the full listing, there is a not-reviewed listing keyed only by client mobile
 * number and a single lookup keyed by three values.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicationStaffDA
    {
        /// <summary>
        /// This is read once, during static initialization; if GeneralSettings.ClientBaseAddress
        /// changes later, it is not picked up unless this public field is reassigned.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicationStaff";
        #region Methods for ApplicationStaff

        public static async Task<int> Insert(ApplicationStaff IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Success means exactly 201 Created; any other 2xx status still returns 0.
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


        public static async Task<int> Update(ApplicationStaff IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // Here only 200 OK counts, so a 204 No Content reply to a PUT is reported as failure.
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

        public static async Task<int> Delete(ApplicationStaff IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The object travels twice: its Id is in the route and its full JSON is in the DELETE
            // body.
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
        public static async Task<List<ApplicationStaff>> GetAll(string ClientMobileNumber, string TokenNumber)
        {
            using HttpClient client = new HttpClient();

            // Each call creates and disposes its own client; the using declaration disposes it
            // when the method returns.
            client.BaseAddress = new Uri(BaseURL);

            // The route is built by plain concatenation, so a value that contains / adds a path
            // segment; client A1 and token T9 give api/ApplicationStaff/All/A1/T9.
            string Url = APIName + "/All/" + ClientMobileNumber + "/" + TokenNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            // The content is read whatever the status is; network failures raised by GetAsync
            // propagate to the caller.
            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<ApplicationStaff>>(json) ?? new List<ApplicationStaff>();
            }
            else
            {
                return new List<ApplicationStaff>();
            }

        }

        public static async Task<List<ApplicationStaff>> GetAllNotReviewed(string ClientMobileNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // Only the client mobile number filters this listing; mobile 555 gives
            // api/ApplicationStaff/allNotReviewed/555.
            string Url = APIName + "/allNotReviewed/" + ClientMobileNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A null deserialization result becomes an empty list, so callers never receive
                // null.
                return JsonConvert.DeserializeObject<List<ApplicationStaff>>(json) ?? new List<ApplicationStaff>();
            }
            else
            {
                return new List<ApplicationStaff>();
            }
        }
        public static async Task<ApplicationStaff> GetByValue(string ClientMobileNumber, string TokenNumber, string StaffMobileNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // All three keys are required path segments; an empty string leaves a double slash,
            // which gives the server a different route.
            string Url = APIName + $"/value/{ClientMobileNumber}/{TokenNumber}/{StaffMobileNumber}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A non-success status, or a body that is literal null, gives a new
                // ApplicationStaff with default field values.
                return JsonConvert.DeserializeObject<ApplicationStaff>(json) ?? new ApplicationStaff();
            }
            else
            {
                return new ApplicationStaff();
            }
        }


        public static async Task<ApplicationStaff> GetById(long Id)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // An Id of 12 requests api/ApplicationStaff/12.
            string Url = APIName + $"/{Id}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<ApplicationStaff>(json) ?? new ApplicationStaff();
            }
            else
            {
                return new ApplicationStaff();
            }
        }
        #endregion
    }
}
