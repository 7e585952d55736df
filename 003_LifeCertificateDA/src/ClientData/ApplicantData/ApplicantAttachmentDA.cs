/*
 * Wraps the ApplicantAttachment REST endpoint for client code. Writes serialize the object to JSON
 * and send it through Serialize.SaveData with an HTTP verb and a route, then turn the response
 * status into 1 or 0. Reads open their own HttpClient against BaseURL and deserialize the body. On
 * a non-success status, reads return an empty list or a new ApplicantAttachment instead of null.
 * Every route is built by appending to APIName, so changing that field moves every call.
 */
using LifeCertificateClass;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net.Http;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicantAttachmentDA
    {
        /// <summary>
        /// Set from GeneralSettings.ClientBaseAddress when the class is initialized; it is public
        /// and mutable, so reassigning it redirects all later calls.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicantAttachment";
        public static async Task<int> Insert(ApplicantAttachment IObject)
        {
            int Result = 0;
            string json = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // Insert counts as successful only on 201 Created; any other status, including 200 OK,
            // yields 0.
            var response = await Serialize.SaveData("POST", json, BaseURL, APIName + "/add");

            if (response.StatusCode == System.Net.HttpStatusCode.Created)
            {
                // Insert successful
                Result = 1;
            }
            else
            {
                // Failed to insert
                Result = 0;
            }

            return Result;
        }
        public static async Task<int> Update(ApplicantAttachment IObject)
        {
            int Result = 0;
            string json = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // Update accepts only 200 OK, unlike Insert; a 204 No Content here would be reported
            // as 0.
            var response = await Serialize.SaveData("PUT", json, BaseURL, APIName + "/update");

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // Update successful
                Result = 1;
            }
            else
            {
                // Failed to update
                Result = 0;
            }

            return Result;
        }
        public static async Task<int> Delete(ApplicantAttachment IObject)
        {
            int Result = 0;
            string json = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id is placed in the route while the whole object is still sent as the request
            // body.
            var response = await Serialize.SaveData("DELETE", json, BaseURL, APIName + $"/delete/{IObject.Id}");

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                // Delete successful
                Result = 1;
            }
            else
            {
                // Failed to delete
                Result = 0;
            }

            return Result;
        }
        public static async Task<List<ApplicantAttachment>> GetAll(string UDIDNumber)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // UDIDNumber is appended as-is, e.g. "A1" gives api/ApplicantAttachment/All/A1.
            string fullname = APIName + "/All/" + UDIDNumber;
            var response = await client.GetAsync(fullname);
            // The body is read before the status check, so it is available either way, but it is
            // discarded on failure.
            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A JSON body of null deserializes to null, hence the fallback; callers cannot
                // tell "no attachments" from a failed call.
                return JsonConvert.DeserializeObject<List<ApplicantAttachment>>(content) ?? new List<ApplicantAttachment>();
            }
            else
            {
                return new List<ApplicantAttachment>();
            }
        }
        public static async Task<List<ApplicantAttachment>> GetAllNotReviewed(string UDIDNumber)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Same flow as GetAll, but against the allNotReviewed route.
            string fullname = APIName + "/allNotReviewed/" + UDIDNumber;
            var response = await client.GetAsync(fullname);
            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<ApplicantAttachment>>(content) ?? new List<ApplicantAttachment>();
            }
            else
            {
                return new List<ApplicantAttachment>();
            }
        }
        public static async Task<ApplicantAttachment> GetByValue(string UDIDNumber, string AttachmentTypeName)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Two path segments, e.g. UDIDNumber "A1" and AttachmentTypeName "Photo" give
            // api/ApplicantAttachment/value/A1/Photo.
            string fullname = APIName + "/value/" + UDIDNumber + "/" + AttachmentTypeName;
            var response = await client.GetAsync(fullname);
            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<ApplicantAttachment>(content) ?? new ApplicantAttachment();
            }
            else
            {
                // A default-constructed object is returned instead of null, so callers must
                // inspect its contents to detect that nothing was found.
                return new ApplicantAttachment();
            }
        }
        public static async Task<ApplicantAttachment> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The Id follows APIName directly, e.g. Id 42 gives api/ApplicantAttachment/42.
            string fullname = APIName + $"/{Id}";
            var response = await client.GetAsync(fullname);
            string content = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<ApplicantAttachment>(content) ?? new ApplicantAttachment();
            }
            else
            {
                return new ApplicantAttachment();
            }
        }
    }
}
