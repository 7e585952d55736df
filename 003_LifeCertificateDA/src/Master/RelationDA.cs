/*
 * Forwards Relation create, update, delete and lookup calls to the api/Relation HTTP endpoints.
 * Write methods serialize the Relation to indented JSON and delegate sending to
 * Serialize.SaveData. Each write returns 1 for its expected status (201 for Insert, 200 for the
 * others) and 0 otherwise. Read methods GET through a per-call HttpClient and deserialize with
 * Newtonsoft.Json, substituting an empty list or a new Relation for a failure status or a null
 * body. The static BaseURL and APIName fields are shared by every method.
 */
using LifeCertificateClass.Master;
using Newtonsoft.Json;

namespace LifeCertificateDA.Master
{
    public class RelationDA
    {
        /// <summary>
        /// Copied from GeneralSettings.ClientBaseAddress when the type initializes; the Get methods
        /// throw from new Uri if it is null or not absolute.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Endpoint root: the writes append /add, /update or /delete/{Id}, and the reads append
        /// /All, /value/… or /{Id}.
        /// </summary>
        public static string APIName = "api/Relation";
        /// <summary>
        /// Insert Relation Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(Relation IObject)
        {
            // Status 201 Created is the sole success signal; a 200 reply still returns 0.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, RelationDA.BaseURL, RelationDA.APIName + "/add");
            if(response.StatusCode == System.Net.HttpStatusCode.Created)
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
        /// Update Relation into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(Relation IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Success requires exactly 200 OK. Other 2xx codes return 0.
            var response = await Serialize.SaveData("PUT", jsondata, RelationDA.BaseURL, RelationDA.APIName + "/update");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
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
        /// Delete Relation from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(Relation IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // Sends the Id in the path (Id 9 gives api/Relation/delete/9) as well as the
            // serialized object in the body.
            var response = await Serialize.SaveData("DELETE", jsondata, RelationDA.BaseURL, RelationDA.APIName + $"/delete/{IObject.Id}");
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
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
        /// Get the details of all Relation 
        /// </summary>
        /// <returns></returns>
        public static async Task<List<Relation>> GetAll()
        {
            using HttpClient client = new HttpClient();
            // One HttpClient per call, disposed at method end. Connection failures surface as
            // exceptions from GetAsync.
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/All";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The content is read whatever the status, so it is fetched before it is known to be
            // needed.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A body of JSON null yields an empty list through ??, while unparsable JSON
                // throws.
                var list = JsonConvert.DeserializeObject<List<Relation>>(apiResponse) ?? new List<Relation>();

                return list;
            }
            else
            {
                // Errors and an empty table look the same to callers: both give an empty list.
                var list = new List<Relation>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of Relation according to value
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static async Task<Relation> GetByValue(string Value)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Value goes into the path unescaped, e.g. "X" gives api/Relation/value/X, and a '/'
            // in it splits into two segments.
            string url = APIName + "/value/" + Value;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A null deserialization result and the failure branch both give a new Relation,
                // never null.
                var item = JsonConvert.DeserializeObject<Relation>(apiResponse) ?? new Relation();

                return item;
            }
            else
            {
                var item = new Relation();
                return item;
            }
        }
        /// <summary>
        /// Get the details of Relation according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<Relation> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // The long Id is rendered in decimal, e.g. 5 gives api/Relation/5.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<Relation>(apiResponse) ?? new Relation();

                return item;
            }
            else
            {
                var item = new Relation();
                return item;
            }
        }
    }
}
