/*
 * Handles Country records through the api/Country routes. Add, update and delete serialize the
 * Country to indented JSON, send it through Serialize.SaveData, and map the status to 1 or 0.
 * GetAll, GetByValue and GetById each open a new HttpClient on BaseURL and deserialize the body.
 * They return an empty list or a new Country rather than null when the status is unsuccessful or
 * the body is JSON null. Reassigning the static BaseURL or APIName changes where every later call
 * goes.
 */
using System.Net;
using LifeCertificateClass.Demographics;
using Newtonsoft.Json;

namespace LifeCertificateDA.Demographics
{
    public class CountryDA
    {
        /// <summary>
        /// Copied once from GeneralSettings.ClientBaseAddress when CountryDA is first used.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Country";

        #region Methods

        /// <summary>
        /// Returns 1 only for 201 Created. The add route answering 200 OK still gives 0.
        /// </summary>
        public static async Task<int> Insert(Country IObject)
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
        /// Returns 1 only for 200 OK, so any other success code such as 204 gives 0.
        /// </summary>
        public static async Task<int> Update(Country IObject)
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

        public static async Task<int> Delete(Country IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // Sends the whole Country as the body and puts its Id in the route. For example, Id 3
            // gives api/Country/delete/3.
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
        /// Takes no filter. An error status returns the same empty list as a server with no
        /// countries.
        /// </summary>
        public static async Task<List<Country>> GetAll()
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/All";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Country> ObjectList = JsonConvert.DeserializeObject<List<Country>>(result) ?? new List<Country>();
                return ObjectList;
            }
            return new List<Country>();
        }

        /// <summary>
        /// The value goes after value/ unchanged, so India becomes api/Country/value/India. A miss
        /// returns a default Country.
        /// </summary>
        public static async Task<Country> GetByValue(string Value)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + Value;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Country status = JsonConvert.DeserializeObject<Country>(result) ?? new Country();
                return status;
            }
            return new Country();
        }

        /// <summary>
        /// On an unknown Id or an error status, it returns new Country() rather than null.
        /// </summary>
        public static async Task<Country> GetById(long Id)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Country status = JsonConvert.DeserializeObject<Country>(result) ?? new Country();
                return status;
            }
            return new Country();
        }
        #endregion Methods
    }
}
