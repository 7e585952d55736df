/*
 * Handles State records through api/State. Lookups by name are nested under a country name in the
 * path. Writes serialize the State to indented JSON, send it through Serialize.SaveData, and
 * return 1 for the expected status and 0 otherwise. Reads create a new HttpClient on BaseURL per
 * call, send a GET, and deserialize the reply. They fall back to an empty list or a new State on a
 * failed status or a JSON null body. BaseURL and APIName are static fields read on every call.
 */
using System.Net;
using LifeCertificateClass.Demographics.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.Demographics
{
    public class StateDA
    {
        /// <summary>
        /// Copied from GeneralSettings.ClientBaseAddress at type initialisation. Changing it here
        /// redirects only StateDA.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/State";
        #region Methods

        /// <summary>
        /// Returns 1 only when the server answers 201 Created, and any other status, 200 OK
        /// included, gives 0.
        /// </summary>
        public static async Task<int> Insert(State IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", strJsonFormat, BaseURL, APIName + "/add");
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

        /// <summary>
        /// Counts only 200 OK as success, and every other status returns 0.
        /// </summary>
        public static async Task<int> Update(State IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", strJsonFormat, BaseURL, APIName + "/update");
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

        public static async Task<int> Delete(State IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id goes in the route as well as the JSON body. For example, Id 9 gives
            // api/State/delete/9.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", strJsonFormat, BaseURL, APIName + $"/delete/{IObject.Id}");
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

        /// <summary>
        /// Lists the states of one country named in the path, so India gives api/State/All/India. A
        /// failed call returns an empty list.
        /// </summary>
        public static async Task<List<State>> GetAll(string CountryName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/All/{CountryName}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<State> ObjectList = JsonConvert.DeserializeObject<List<State>>(result) ?? new List<State>();
                return ObjectList;
            }
            return new List<State>();
        }

        /// <summary>
        /// Requires both names in country, state order. If a state name exists in two countries,
        /// the country name picks which one is returned. A miss returns a default State.
        /// </summary>
        public static async Task<State> GetByValue(string CountryName, string StateName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/value/{CountryName}/{StateName}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                State status = JsonConvert.DeserializeObject<State>(result) ?? new State();
                return status;
            }
            return new State();
        }

        /// <summary>
        /// Looks up a state by Id alone, with no country in the path. On failure it returns new
        /// State().
        /// </summary>
        public static async Task<State> GetById(long Id)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                State status = JsonConvert.DeserializeObject<State>(result) ?? new State();
                return status;
            }
            return new State();
        }
        #endregion Methods
    }
}
