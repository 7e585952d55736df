/*
 * Connects the program to the api/ApplicationStatus service. The alias below sets
 * ApplicationStatus to the type in LifeCertificateClass.Master.Plain, so every body sent and
 * parsed here uses that shape. Add, update and delete go through Serialize.SaveData and are
 * reduced to 1 or 0 by an exact status-code test. The reads, including the staff-level variants,
 * build a relative path from APIName and fresh HttpClients and fall back to empty results when the
 * status is not a success. BaseURL is captured from GeneralSettings.ClientBaseAddress at type
 * initialization, so later changes to that setting are not seen.
 */
using LifeCertificateClass;
using LifeCertificateClass.Master;
using LifeCertificateClass.Master.Plain;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ApplicationStatus = LifeCertificateClass.Master.Plain.ApplicationStatus;

namespace LifeCertificateDA.Master
{
    public class ApplicationStatusDA
    {
        /*API*/      
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicationStatus";

        public static async Task<int> Insert(ApplicationStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Only 201 Created gives 1, so a 200 OK reply to the POST is reported as a failure.
            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");
            if (response.StatusCode == HttpStatusCode.Created)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public static async Task<int> Update(ApplicationStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Success here means exactly 200 OK. A 204 No Content reply gives 0.
            HttpResponseMessage response = await Serialize.SaveData("PUT", JSON, BaseURL, APIName + "/update");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public static async Task<int> Delete(ApplicationStatus IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // The serialized JSON is passed along, but SaveData's DELETE branch sends no body, so
            // the record is chosen by the Id in "api/ApplicationStatus/delete/{Id}" alone.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", JSON, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == HttpStatusCode.OK)
            {
                result = 1;
            }
            else
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Like the overload below, a non-success status returns an empty list.
        /// </summary>
        public static async Task<List<ApplicationStatus>> GetAll()
        {
        
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);

            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);

            var data = await response.Content.ReadAsStringAsync();
            // The body is read before this early return. On success a "null" body becomes an empty
            // list through ??, and malformed JSON throws.
            if (!response.IsSuccessStatusCode) return new List<ApplicationStatus>();
            List<ApplicationStatus> oList = JsonConvert.DeserializeObject<List<ApplicationStatus>>(data) ?? new List<ApplicationStatus>();
            return oList;

        }
        /// <summary>
        /// Fetches the statuses under one staff level, so "Level1" requests
        /// "api/ApplicationStatus/All/Level1". A non-success status returns an empty list.
        /// </summary>
        public static async Task<List<ApplicationStatus>> GetAll(string StaffLevelName)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // StaffLevelName is not escaped, so a '/' inside it splits it into two segments and
            // changes which route the server matches.
            string URL = APIName + "/All/" + StaffLevelName;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<ApplicationStatus> oList = JsonConvert.DeserializeObject<List<ApplicationStatus>>(data) ?? new List<ApplicationStatus>();
                return oList;
            }
            else
            {
                return new List<ApplicationStatus>();
            }
        }
        public static async Task<ApplicationStatus> GetByValue(string StaffLevelName,string ApplicationStatusName)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The two names become consecutive segments: "L1" and "Approved" give
            // "api/ApplicationStatus/value/L1/Approved". A '/' in either shifts every segment
            // after it.
            string URL = APIName + "/value/" + StaffLevelName+"/"+ApplicationStatusName;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ApplicationStatus? oList = JsonConvert.DeserializeObject<ApplicationStatus>(data) ?? new ApplicationStatus();
                return oList;
            }
            else
            {
                return new ApplicationStatus();
            }
        }

        public static async Task<ApplicationStatus> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 5 becomes "api/ApplicationStatus/5". A non-success status returns a default
            // ApplicationStatus, which looks the same as a record whose fields all hold defaults.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                ApplicationStatus? oList = JsonConvert.DeserializeObject<ApplicationStatus>(data) ?? new ApplicationStatus();
                return oList;
            }
            else
            {
                return new ApplicationStatus();
            }
        }

    }
}
