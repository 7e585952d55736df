/*
 * Sends Department records to a web API and reads them back. Insert, Update and Delete serialize
 * the object to JSON, hand it to Serialize.SaveData with an HTTP verb and a route, and reduce the
 * reply to 1 or 0. The Get methods issue their own GET and turn a failed status or a null body
 * into an empty result. Every route is built from the two static fields, so the calls need no set
 * order.
 */
using LifeCertificateClass.Master;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class DepartmentDA
    {
        /// <summary>
        /// This is read once, when the class is first used, so a later change to
        /// GeneralSettings.ClientBaseAddress is not seen here unless this field is also set.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;

        public static string APIName = "api/Department";

        public static async Task<int> Insert(Department IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Input, BaseURL, APIName + "/add");
            // Only 201 Created counts as success, so a 200 OK reply to the add call still yields
            // 0.
            if (response.StatusCode == System.Net.HttpStatusCode.Created)
                Result = 1;
            else
                Result = 0;
            return Result;
        }




        public static async Task<int> Update(Department IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            HttpResponseMessage response = await Serialize.SaveData("PUT", Input, BaseURL, APIName + "/update");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<int> Delete(Department IObject)
        {
            int Result = 0;
            string Input = Newtonsoft.Json.JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);

            // The Id goes in the route and the whole object also goes in the body; for example, Id
            // 5 gives api/Department/delete/5.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Input, BaseURL, APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
                Result = 1;
            else
                Result = 0;
            return Result;
        }
        public static async Task<List<Department>> GetAll()
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/All";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            // A failed status and an empty table both come back as an empty list, so the caller
            // gets a list in either case.
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<Department>>(Output) ?? new List<Department>();
            else
                return new List<Department>();

        }
        public static async Task<Department> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            string URL = APIName + "/value/" + Value;
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Department>(Output) ?? new Department();
            else
                return new Department();
        }
        public static async Task<Department> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
          
            // Id 12 requests api/Department/12, and a failure returns a new Department instead of
            // null.
            string URL = APIName + $"/{Id}";
            HttpResponseMessage response = await client.GetAsync(URL);
            string Output = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
                return Newtonsoft.Json.JsonConvert.DeserializeObject<Department>(Output) ?? new Department();
            else
                return new Department();
        }

    }
}
