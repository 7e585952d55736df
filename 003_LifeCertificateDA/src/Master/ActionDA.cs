/*
 * Gives the rest of the program async access to the remote api/Action endpoints, turning Action
 * objects into JSON and back with Newtonsoft. Insert, Update and Delete hand the JSON to
 * Serialize.SaveData and report 1 or 0 by checking for one exact status code. The three reads each
 * open their own HttpClient, resolve a relative path against BaseURL, and return an empty list or
 * a default Action when the status is not a success. BaseURL is copied from
 * GeneralSettings.ClientBaseAddress once, when the class is first initialized, so a later change
 * to that setting does not reach this class.
 */
using LifeCertificateClass;
using LifeCertificateClass.Master;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Action = LifeCertificateClass.Master.Action;

namespace LifeCertificateDA.Master
{
    public class ActionDA
    {
        /*API*/
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Action";

        public static async Task<int> Insert(Action IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", JSON, BaseURL, APIName + "/add");
            // Only 201 Created counts as success, so a server that answers 200 OK to an add still
            // gives 0. A network failure is not caught here and surfaces as an exception from the
            // awaited task.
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

        public static async Task<int> Update(Action IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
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

        public static async Task<int> Delete(Action IObject)
        {
            int result = 0;
            string JSON = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // SaveData's DELETE branch sends no body, so the server identifies the record only by
            // the Id in the path, for example "api/Action/delete/7".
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

        public static async Task<List<Action>> GetAll()
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);

            var data = await response.Content.ReadAsStringAsync();
            // The body is read before the status is checked. A "null" body deserializes to null
            // and the ?? below turns it into an empty list, while malformed JSON throws.
            if (response.IsSuccessStatusCode)
            {
                List<Action> oList = JsonConvert.DeserializeObject<List<Action>>(data) ?? new List<Action>();
                return oList;
            }
            else
            {
                return new List<Action>();
            }
        }

        public static async Task<Action> GetByValue(string Value)
        {

            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value is appended as it stands, so "A/B" requests "api/Action/value/A/B" with one
            // extra path segment.
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Action? oList = JsonConvert.DeserializeObject<Action>(data) ?? new Action();
                return oList;
            }
            else
            {
                return new Action();
            }
        }

        public static async Task<Action> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id 42 becomes "api/Action/42". On a non-success status the caller gets a new Action
            // and cannot tell it apart from a fetched record whose fields hold their defaults.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            var data = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Action? oList = JsonConvert.DeserializeObject<Action>(data) ?? new Action();
                return oList;
            }
            else
            {
                return new Action();
            }
        }

    }
}
