/*
 * Wraps a remote HTTP API for City records. Insert, Update and Delete serialize a City to indented
 * JSON and pass it to Serialize.SaveData with an HTTP verb and a path under api/City, then map the
 * reply's status to 1 or 0. The three Get methods each open their own HttpClient, issue a GET and
 * deserialize the body. Every method reads the shared static BaseURL and APIName at call time, so
 * reassigning either redirects all later calls. Reads never return null: a failed status or a JSON
 * null body gives an empty list or a new City.
 */
using LifeCertificateClass.Demographics.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.Demographics
{
    public class CityDA
    {
        /// <summary>
        /// Copied from GeneralSettings.ClientBaseAddress at type initialization, so later changes
        /// to that setting are not seen unless this public field is reassigned. The Get methods
        /// pass it to new Uri, which throws if it is null or not an absolute URI.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        /// <summary>
        /// Relative prefix for every endpoint, e.g. Insert posts to api/City/add. It resolves
        /// against BaseURL, so a base that has a path must end in '/', or its last segment is
        /// replaced.
        /// </summary>
        public static string APIName = "api/City";
        /// <summary>
        /// Insert City Data from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Insert(City IObject)
        {
            // Returns 1 only on 201 Created; any other status, even 200 OK, gives 0. Exceptions
            // from serialization or SaveData are not caught here.
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("POST", jsondata, CityDA.BaseURL, CityDA.APIName + "/add");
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
        /// Update City into Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Update(City IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            var response = await Serialize.SaveData("PUT", jsondata, CityDA.BaseURL, CityDA.APIName + "/update");
            // Update counts only 200 OK as success, unlike Insert's 201, so a 204 No Content reply
            // yields 0.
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
        /// Delete City from Database
        /// </summary>
        /// <param name="IObject"></param>
        /// <returns></returns>
        public static async Task<int> Delete(City IObject)
        {
            int result = 0;
            var jsondata = JsonConvert.SerializeObject(IObject, Newtonsoft.Json.Formatting.Indented);
            // The Id is sent twice: in the path (Id 7 gives api/City/delete/7) and inside the JSON
            // body of the DELETE.
            var response = await Serialize.SaveData("DELETE", jsondata, CityDA.BaseURL, CityDA.APIName + $"/delete/{IObject.Id}");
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
        /// Get the details of all City of a state
        /// </summary>
        /// <param name="CountryName"></param>
        /// <param name="StateName"></param>
        /// <returns></returns>
        public static async Task<List<City>> GetAll(string CountryName, string StateName)
        {
            using HttpClient client = new HttpClient();
            // The client is created and disposed per call. GetAsync throws when the host cannot be
            // reached, and nothing here catches it.
            client.BaseAddress = new Uri(BaseURL);
            // Names are joined as given, with no URL escaping: "A" and "B" give api/City/All/A/B,
            // and a name containing '/' adds a path segment.
            string url = APIName + "/All/" + CountryName + "/" + StateName;
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            // The body is read before the status check, so it is downloaded even when it is then
            // discarded.
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // DeserializeObject returns null for a JSON null body, and the ?? turns that into
                // an empty list. A malformed body throws instead.
                var list = JsonConvert.DeserializeObject<List<City>>(apiResponse) ?? new List<City>();

                return list;
            }
            else
            {
                // A failed status also gives an empty list, so callers cannot tell an error from a
                // state with no cities.
                var list = new List<City>();
                return list;
            }
        }
        /// <summary>
        /// Get the details of City according to value
        /// </summary>
        /// <param name="CountryName"></param>
        /// <param name="StateName"></param>
        /// <param name="CityName"></param>
        /// <returns></returns>
        public static async Task<City> GetByValue(string CountryName, string StateName, string CityName)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Three unescaped segments follow /value/, e.g. api/City/value/A/B/C.
            string url = APIName + $"/value/{CountryName}/{StateName}/{CityName}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                // A null result becomes a default City, as in the failure branch, so a miss never
                // shows up as null.
                var item = JsonConvert.DeserializeObject<City>(apiResponse) ?? new City();

                return item;
            }
            else
            {
                var item = new City();
                return item;
            }
        }
        /// <summary>
        /// Get the details of City according to Id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static async Task<City> GetById(long Id)
        {
            using HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(BaseURL);
            // Id is formatted straight into the path, e.g. 42 gives api/City/42.
            string url = APIName + $"/{Id}";
            HttpResponseMessage httpResponse = await client.GetAsync(url);
            string apiResponse = await httpResponse.Content.ReadAsStringAsync();
            if (httpResponse.IsSuccessStatusCode)
            {
                var item = JsonConvert.DeserializeObject<City>(apiResponse) ?? new City();

                return item;
            }
            else
            {
                var item = new City();
                return item;
            }
        }
    }
}
