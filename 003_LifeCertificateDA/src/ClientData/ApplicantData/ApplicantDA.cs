/*
 * Wraps the applicant endpoints of the remote API: it turns Applicant objects into indented JSON
 * for inserts, updates and deletes, and turns JSON replies back into Applicant objects or lists
 * for lookups. Writes go through Serialize.SaveData, which is given the HTTP verb, the body, the
 * base address and the route. Reads build their own HttpClient for each call. Writes report their
 * outcome as 1 or 0, lookups return an empty object or list on failure, and face recognition
 * returns a bool. All methods build their routes from the two shared static fields.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicantDA
    {
        #region "properties"
        /// <summary>
        /// Both fields are read on every call, so changing either one redirects all later requests;
        /// BaseURL holds the address that ClientBaseAddress had when this type was initialized.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Applicant";
        #endregion
        #region "Methods"

        /// <summary>
        /// Returns 1 only when the reply is 201 Created; any other status, including 200 OK, gives
        /// 0.
        /// </summary>
        public static async Task<int> Insert(Applicant IObject)
        {
            int rValue = 0;
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            var Response = await Serialize.SaveData("POST", JsonData, BaseURL, APIName + "/add");
            // The check is for Created alone, so a server that answers 200 for a successful add is
            // still reported as failure.
            if (Response.StatusCode == System.Net.HttpStatusCode.Created)
            {

                rValue = 1;
                return rValue;
            }
            else
            {
                rValue = 0;
            }
            return rValue;
        }
        /// <summary>
        /// Returns 1 only on 200 OK; 204 No Content or any other status gives 0.
        /// </summary>
        public static async Task<int> Update(Applicant IObject)
        {
            int rValue = 0;
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            var Response = await Serialize.SaveData("PUT", JsonData, BaseURL, APIName + "/update");
            if (Response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                rValue = 1;
            }
            else
            {
                rValue = 0;
            }
            return rValue;
        }
        /// <summary>
        /// Returns 1 only on 200 OK, with the same status rule as Update.
        /// </summary>
        public static async Task<int> Delete(Applicant IObject)
        {
            int rValue = 0;
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The record is identified twice: its Id is put in the route, and the whole object is
            // also sent as the request body.
            var Response = await Serialize.SaveData("DELETE", JsonData, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (Response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                rValue = 1;
            }
            else
            {
                rValue = 0;
            }
            return rValue;
        }

        // Method to collect the match result
        public static async Task<bool> RecognizeByUDID(string clientMobileNumber, string UDIDNumber, string ApplicantImage)
        {
            // Returns true only when the call succeeds and its body parses as a JSON true; bad
            // input, an error status, a body that is not a JSON boolean and any thrown exception
            // all come back as false.
            try
            {
                // Validate inputs
                if (ApplicantImage == null || ApplicantImage.Length == 0)
                {
                    Console.WriteLine("Error: Empty or invalid image data.");
                    return false;
                }

                // Serialize data for API request
                var requestData = new { ClientMobileNumber = clientMobileNumber, UDIDNumber = UDIDNumber, ApplicantImage = ApplicantImage };
                // The anonymous type's property names become the JSON keys, so renaming one
                // changes the field the server receives.
                string jsonData = JsonConvert.SerializeObject(requestData, Formatting.Indented);

                // Make API call
                var response = await Serialize.SaveData("POST", jsonData, BaseURL, APIName + "/RecognizeByUDID");

                if (response.IsSuccessStatusCode)
                {
                    string responseBody = await response.Content.ReadAsStringAsync();
                    // A body of "true" gives true; a body that is not a JSON boolean makes
                    // Newtonsoft throw, and the catch below turns that into false.
                    return JsonConvert.DeserializeObject<bool>(responseBody);
                }
                else
                {
                    // The error body is read only for logging, and the method still returns false.
                    Console.WriteLine($"API Error: {response.StatusCode} - {await response.Content.ReadAsStringAsync()}");
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged to the console and not rethrown, so callers can't tell a
                // network fault from a non-match.
                Console.WriteLine("Error in RecognizeFaceAsync: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Every lookup here uses the same pattern: a new HttpClient that is disposed when the
        /// method returns, a GET on a relative route, and deserialization only on a success status.
        /// </summary>
        public static async Task<List<Applicant>> GetAll(string ClientMobileNumber)
        {
            var CurrentList = new List<Applicant>();
            using HttpClient client = new HttpClient();
            // The Uri constructor throws if BaseURL is not absolute. The relative route is
            // resolved against it, so BaseURL's last segment is kept only if it ends in a slash.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            // The body is read before the status is checked, so an error body is downloaded and
            // then discarded.
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A JSON body of null deserializes to null, which the coalesce turns into an empty
                // list.
                CurrentList = JsonConvert.DeserializeObject<List<Applicant>>(data) ?? new List<Applicant>();
                return CurrentList;
            }
            else
            {
                // A failed request and an empty result both give an empty list, so callers can't
                // tell the two apart.
                return new List<Applicant>();
            }
        }
        public static async Task<List<Applicant>> GetAllByDisability(string ClientMobileNumber, string DisabilityTypeName)
        {
            var CurrentList = new List<Applicant>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Values are put into the route without escaping, so a '/' inside DisabilityTypeName
            // would split it into extra segments.
            string url = APIName + "/allByDisabilityType/" + ClientMobileNumber + "/" + DisabilityTypeName;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Applicant>>(data) ?? new List<Applicant>();
                return CurrentList;
            }
            else
            {
                return new List<Applicant>();
            }
        }
        /// <summary>
        /// Looks up one applicant by mobile number and UDID through the route
        /// "value/{mobile}/{udid}"; on a non-success status it returns a new Applicant with default
        /// fields instead of null.
        /// </summary>
        public static async Task<Applicant> GetByValue(string ClientMobileNumber, string UDIDNumber)
        {
            Applicant CurrentObject = new Applicant();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + ClientMobileNumber + "/" + UDIDNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<Applicant>(data) ?? new Applicant();
                return CurrentObject;
            }
            else
            {
                return new Applicant();
            }
        }
        /// <summary>
        /// The long Id is formatted straight into the route, so Id 42 gives "api/Applicant/42". A
        /// failure gives an empty Applicant.
        /// </summary>
        public static async Task<Applicant> GetById(long Id)
        {
            Applicant CurrentObject = new Applicant();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<Applicant>(data) ?? new Applicant();
                return CurrentObject;
            }
            else
            {
                return new Applicant();
            }
        }
        #endregion
    }
}
