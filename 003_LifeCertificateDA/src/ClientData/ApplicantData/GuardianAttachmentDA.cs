/*
 * Client-side access to the GuardianAttachment endpoints, keyed by UDIDNumber rather than by
 * client mobile number. The write methods serialize the attachment and pass it to
 * Serialize.SaveData with a verb and a route, then turn the status into 1 or 0. Each read method
 * opens a short-lived HttpClient on BaseURL, sends a GET and deserializes the reply. A failure
 * gives an empty list or a new GuardianAttachment, so an HTTP error looks like no data. Along with
 * the full and not-reviewed listings, a single attachment can be fetched by UDID and attachment
 * type name, or by Id.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class GuardianAttachmentDA
    {
        /// <summary>
        /// This is evaluated once, when the type is initialized; later changes to the setting are
        /// not seen.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/GuardianAttachment";
        #region Methods for GuardianAttachment

        public static async Task<int> Insert(GuardianAttachment IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Only 201 Created gives 1; a server that answers 200 to a POST is reported as
            // failure.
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


        public static async Task<int> Update(GuardianAttachment IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // A PUT is accepted only with 200 OK.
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

        public static async Task<int> Delete(GuardianAttachment IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The route carries the Id and the body carries the whole serialized attachment; an Id
            // of 9 gives api/GuardianAttachment/delete/9.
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
        public static async Task<List<GuardianAttachment>> GetAll(string UDIDNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The UDID number is appended without encoding, so a / inside it splits into another
            // segment and a ? starts a query string.
            string Url = APIName + "/All/" + UDIDNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            // The body is read before the status check and is discarded on failure; GetAsync
            // exceptions are not handled here.
            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A literal null body deserializes to null, which becomes an empty list.
                return JsonConvert.DeserializeObject<List<GuardianAttachment>>(json) ?? new List<GuardianAttachment>();
            }
            else
            {
                return new List<GuardianAttachment>();
            }
        }

        public static async Task<List<GuardianAttachment>> GetAllNotReviewed(string UDIDNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The not-reviewed listing uses the same single UDID key, under the allNotReviewed
            // route.
            string Url = APIName + "/allNotReviewed/" + UDIDNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<GuardianAttachment>>(json) ?? new List<GuardianAttachment>();
            }
            else
            {
                return new List<GuardianAttachment>();
            }
        }
        public static async Task<GuardianAttachment> GetByValue(string UDIDNumber, string AttachmentTypeName)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // UDID U1 and type name Photo give api/GuardianAttachment/value/U1/Photo; the type
            // name is sent as text, not as an id.
            string Url = APIName + "/value/" + UDIDNumber + "/" + AttachmentTypeName;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A non-success status or a null body gives a default-constructed attachment,
                // never null.
                return JsonConvert.DeserializeObject<GuardianAttachment>(json) ?? new GuardianAttachment();
            }
            else
            {
                return new GuardianAttachment();
            }
        }


        public static async Task<GuardianAttachment> GetById(long Id)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // An Id of 3 requests api/GuardianAttachment/3.
            string Url = APIName + $"/{Id}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<GuardianAttachment>(json) ?? new GuardianAttachment();
            }
            else
            {
                return new GuardianAttachment();
            }
        }
        #endregion
    }
}
