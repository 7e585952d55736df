/*
 * Wraps the ApplicantFull endpoints of the remote API. It posts a new record through
 * Serialize.SaveData and reads the copy the server sends back, and it fetches single records by
 * mobile number and UDID, with or without the image route, or by Id. Every method returns a new
 * ApplicantFull with default fields instead of null when the request fails or the body
 * deserializes to null.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicantFullDA
    {
        /// <summary>
        /// These are shared by every method, and changing them at run time affects all later calls.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicantFull";

        /// <summary>
        /// Returns the object the server sends back, not the one passed in, so a caller that needs
        /// the stored values must use the return value.
        /// </summary>
        public static async Task<ApplicantFull> Insert(ApplicantFull IObject)
        {
            ApplicantFull rValue = new ApplicantFull();
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            var Response = await Serialize.SaveData("POST", JsonData, BaseURL, APIName + "/add");
            // The body is read before the status is checked, and it is used only when the status
            // is Created.
            var content = await Response.Content.ReadAsStringAsync();

            if (Response.StatusCode == System.Net.HttpStatusCode.Created)
            {
                // On any status other than 201 the default rValue is returned, so an empty
                // ApplicantFull signals a failed insert.
                rValue = JsonConvert.DeserializeObject<ApplicantFull>(content) ?? new ApplicantFull();
            }
            return rValue;
        }
        /// <summary>
        /// Builds "api/ApplicantFull/value/{mobile}/{udid}" from the raw arguments; a non-success
        /// status or a null body gives an empty ApplicantFull.
        /// </summary>
        public static async Task<ApplicantFull> GetByValue(string ClientMobileNumber, string UDIDNumber)
        {
            ApplicantFull CurrentObject = new ApplicantFull();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + ClientMobileNumber + "/" + UDIDNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<ApplicantFull>(data) ?? new ApplicantFull();
                return CurrentObject;
            }
            else
            {
                return new ApplicantFull();
            }
        }
        /// <summary>
        /// Same as GetByValue except for the "valueWithImage" route segment, which is the only
        /// thing that selects the server's image-bearing variant.
        /// </summary>
        public static async Task<ApplicantFull> GetByValueWithImage(string ClientMobileNumber, string UDIDNumber)
        {
            ApplicantFull CurrentObject = new ApplicantFull();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/valueWithImage/" + ClientMobileNumber + "/" + UDIDNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<ApplicantFull>(data) ?? new ApplicantFull();
                return CurrentObject;
            }
            else
            {
                return new ApplicantFull();
            }
        }
        /// <summary>
        /// Formats the long Id into the route, so Id 7 gives "api/ApplicantFull/7". Failure returns
        /// an empty object.
        /// </summary>
        public static async Task<ApplicantFull> GetById(long Id)
        {
            ApplicantFull CurrentObject = new ApplicantFull();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<ApplicantFull>(data) ?? new ApplicantFull();
                return CurrentObject;
            }
            else
            {
                return new ApplicantFull();
            }
        }
    }
}
