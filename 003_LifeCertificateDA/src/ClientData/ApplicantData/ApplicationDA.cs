/*
 * Wraps the application endpoints of the remote API. Insert sends an Application through
 * Serialize.SaveData and returns the server's copy, while Update and Delete report success as 1 or
 * 0. The many read methods differ only in the route they build from the client mobile number plus
 * an optional UDID, month, status, token or staff number. Each read makes its own HttpClient,
 * sends a GET, and deserializes the JSON array or object on success. On any non-success status it
 * returns an empty list or an empty Application, so results never come back null, but transport
 * and malformed-JSON exceptions reach the caller.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicationDA
    {
        #region "properties"
        /// <summary>
        /// Every method builds its route from these two shared fields, so reassigning them changes
        /// the target of all later calls.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Application";
        #endregion
        #region "Methods"

        /// <summary>
        /// Returns the Application parsed from the reply to a successful add, which is the server's
        /// version of the record.
        /// </summary>
        public static async Task<Application> Insert(Application IObject)
        {
            Application CurrentObject = new Application();
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            var Response = await Serialize.SaveData("POST", JsonData, BaseURL, APIName + "/add");
            // Only 201 Created counts as success. A 200 reply falls to the else branch and its
            // body is never read.
            if (Response.StatusCode == System.Net.HttpStatusCode.Created)
            {
                var content = await Response.Content.ReadAsStringAsync();
                CurrentObject = JsonConvert.DeserializeObject<Application>(content) ?? new Application();
                return CurrentObject;
            }
            else
            {
                // The failure result is the empty Application made at the start, which callers
                // can't tell apart from a server that returned an empty record.
                return CurrentObject;
            }
        }
        /// <summary>
        /// Returns 1 on 200 OK and 0 on any other status, including 204.
        /// </summary>
        public static async Task<int> Update(Application IObject)
        {
            int rValue = 0;
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            var Response = await Serialize.SaveData("PUT", JsonData, BaseURL, APIName + "/update");
            // The exact match on OK means any other 2xx status is reported as failure.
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
        /// Returns 1 on 200 OK and 0 otherwise.
        /// </summary>
        public static async Task<int> Delete(Application IObject)
        {
            int rValue = 0;
            string JsonData = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id goes in the route and the full object is also sent as the body; an Id of 0 on
            // an unsaved object still gives "delete/0".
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
        /// <summary>
        /// Fetches a plain list of month names, not Application objects, from "allMonth/{mobile}".
        /// </summary>
        public static async Task<List<string>> GetAllMonths(string ClientMobileNumber)
        {
            var CurrentList = new List<string>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/allMonth/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A JSON null body becomes an empty list, the same result as a failed request.
                CurrentList = JsonConvert.DeserializeObject<List<string>>(data) ?? new List<string>();
                return CurrentList;
            }
            else
            {
                return new List<string>();
            }
        }
        /// <summary>
        /// This one-argument overload calls "All/{mobile}"; the two-argument GetAll adds a UDID
        /// segment.
        /// </summary>
        public static async Task<List<Application>> GetAll(string ClientMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The mobile number is added without escaping, so a '/' or '?' inside it would change
            // the route.
            string url = APIName + "/All/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Calls "allAssigned/{mobile}". The $ prefix has no placeholders, so the string is a plain
        /// literal.
        /// </summary>
        public static async Task<List<Application>> GetAllAssignedStaff(string ClientMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The relative route is resolved against BaseURL, and BaseURL needs a trailing slash
            // for its own last segment to be kept.
            string url = APIName + $"/allAssigned/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Mirrors GetAllAssignedStaff with the "allUnAssigned" segment; failure gives an empty
        /// list.
        /// </summary>
        public static async Task<List<Application>> GetAllUnAssignedStaff(string ClientMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/allUnAssigned/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Adds a month segment to the assigned-staff route.
        /// </summary>
        public static async Task<List<Application>> GetAllByMonthAssignedStaff(string ClientMobileNumber, string MonthName)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // For example, mobile "A" and month "March" give
            // "api/Application/allMonthAssigned/A/March".
            string url = APIName + $"/allMonthAssigned/" +  ClientMobileNumber + "/" + MonthName;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Calls "allMonthUnAssigned/{mobile}/{month}"; a non-success status gives an empty list.
        /// </summary>
        public static async Task<List<Application>> GetAllByMonthUnAssignedStaff(string ClientMobileNumber, string MonthName)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/allMonthUnAssigned/" + ClientMobileNumber + "/" + MonthName;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Calls "allByOwnership/{mobile}/{staff}". Both numbers are passed through as they are, so
        /// an empty staff number leaves an empty final segment.
        /// </summary>
        public static async Task<List<Application>> GetAllByStaffOwnership(string ClientMobileNumber, string StaffMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/allByOwnership/" + ClientMobileNumber + "/" + StaffMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// This two-argument overload calls "allByHistoricOwnership/{mobile}/{staff}"; the
        /// three-argument overload below uses the same base route.
        /// </summary>
        public static async Task<List<Application>> GetAllByHistoricStaffOwnership(string ClientMobileNumber, string StaffMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/allByHistoricOwnership/" + ClientMobileNumber + "/" + StaffMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// The three-argument overload differs only by the month segment in the middle, so the
        /// server tells the two apart by segment count. Swapping MonthName and StaffMobileNumber
        /// would still compile and send the wrong route.
        /// </summary>
        public static async Task<List<Application>> GetAllByHistoricStaffOwnership(string ClientMobileNumber, string MonthName, string StaffMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Mobile "A", month "May" and staff "B" give
            // "api/Application/allByHistoricOwnership/A/May/B".
            string url = APIName + $"/allByHistoricOwnership/{ClientMobileNumber}/{MonthName}/{StaffMobileNumber}";
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Filters by a status name placed as the last route segment; on failure it returns an
        /// empty list.
        /// </summary>
        public static async Task<List<Application>> GetAllByStatus(string ClientMobileNumber, string ApplicationStatusName)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/AllByStatus/" + ClientMobileNumber + "/" + ApplicationStatusName;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Narrows GetAll to one UDID. Mobile "A" and UDID "U1" give "api/Application/All/A/U1".
        /// </summary>
        public static async Task<List<Application>> GetAll(string ClientMobileNumber, string UDIDNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Both values go in unescaped, so each must be a single path segment.
            string url = APIName + "/All/" + ClientMobileNumber + "/" + UDIDNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// Calls "allNotReviewed/{mobile}"; a non-success status or a null body gives an empty
        /// list.
        /// </summary>
        public static async Task<List<Application>> GetAllNotReviewed(string ClientMobileNumber)
        {
            var CurrentList = new List<Application>();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/allNotReviewed/" + ClientMobileNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentList = JsonConvert.DeserializeObject<List<Application>>(data) ?? new List<Application>();
                return CurrentList;
            }
            else
            {
                return new List<Application>();
            }
        }
        /// <summary>
        /// The two-argument GetByValue takes a token number, while the three-argument one takes a
        /// UDID and a month, so which overload is called decides what the second argument means.
        /// </summary>
        public static async Task<Application> GetByValue(string ClientMobileNumber, string TokenNumber)
        {
            Application CurrentObject = new Application();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Mobile "A" and token "T9" give "api/Application/value/A/T9".
            string url = APIName + "/value/" + ClientMobileNumber + "/" + TokenNumber;
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<Application>(data) ?? new Application();
                return CurrentObject;
            }
            else
            {
                return new Application();
            }
        }
        /// <summary>
        /// Returns one Application for a UDID in a given month, or an empty Application on failure.
        /// </summary>
        public static async Task<Application> GetByValue(string ClientMobileNumber, string UDIDNumber, string MonthName)
        {
            Application CurrentObject = new Application();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Mobile "A", UDID "U1" and month "June" give "api/Application/value/A/U1/June".
            string url = APIName + $"/value/{ClientMobileNumber}/{UDIDNumber}/{MonthName}";
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<Application>(data) ?? new Application();
                return CurrentObject;
            }
            else
            {
                return new Application();
            }
        }
        /// <summary>
        /// Formats the long Id into the route, so Id 15 gives "api/Application/15".
        /// </summary>
        public static async Task<Application> GetById(long Id)
        {
            Application CurrentObject = new Application();
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Exceptions from GetAsync or from parsing malformed JSON are not caught here and
            // reach the caller.
            string url = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(url);
            string data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                CurrentObject = JsonConvert.DeserializeObject<Application>(data) ?? new Application();
                return CurrentObject;
            }
            else
            {
                // A missing or failed record comes back as a new Application with default fields,
                // not null.
                return new Application();
            }
        }
        #endregion
    }
}
