/*
 * Wraps the ApplicationStaffFull endpoints with insert, update and a single lookup by client
 * mobile number and token. The writes go through Serialize.SaveData and return 1 or 0. The lookup
 * uses its own HttpClient and returns a new ApplicationStaffFull when the call fails.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class ApplicationStaffFullDA
    {
        /// <summary>
        /// This copy of the base address is taken once, at static initialization.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/ApplicationStaffFull";
        #region Methods for ApplicationStaffFull

        public static async Task<int> Insert(ApplicationStaffFull IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Unlike the other Insert methods, this one accepts any 2xx status, so 200 and 201
            // both give 1.
            if (response.IsSuccessStatusCode)
            {
                Result = 1;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }


        public static async Task<int> Update(ApplicationStaffFull IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // Update still needs exactly 200 OK.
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
        public static async Task<ApplicationStaffFull> GetByValue(string ClientMobileNumber, string TokenNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // Mobile 123 and token T4 give api/ApplicationStaffFull/value/123/T4, with no encoding
            // of either value.
            string Url = APIName + "/value/" + ClientMobileNumber + "/" + TokenNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A null result from a literal null body is replaced by an empty object, so the
                // method never returns null.
                return JsonConvert.DeserializeObject<ApplicationStaffFull>(json) ?? new ApplicationStaffFull();
            }
            else
            {
                return new ApplicationStaffFull();
            }
        }
        #endregion
    }
}
