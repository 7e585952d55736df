/*
 * Client calls for the Guardian endpoints. Guardians are listed by client mobile number and
 * fetched by mobile number plus UDID number, or by Id. Writes serialize the guardian to JSON, go
 * through Serialize.SaveData and report 1 or 0 from the status code. Reads use a throwaway
 * HttpClient and return an empty list or a new Guardian instead of null when the call fails.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class GuardianDA
    {
        /// <summary>
        /// This copies the configured address once, at static initialization; reassigning this
        /// public field changes every later request.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Guardian";
        #region Methods for Guardian

        public static async Task<int> Insert(Guardian IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Only 201 Created means success; any other status, including 200, returns 0.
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


        public static async Task<int> Update(Guardian IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // An Update needs exactly 200 OK.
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

        public static async Task<int> Delete(Guardian IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id in the route and the JSON body both come from the same object.
            HttpResponseMessage response = await Serialize.SaveData("DELETE", Object_Json_Serialized, BaseURL, APIName + $"/delete/{IObject.Id}");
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

        // GetAll
        public static async Task<List<Guardian>> GetAll(string ClientMobileNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // Mobile 777 gives api/Guardian/All/777; the value is concatenated without encoding.
            string Url = APIName + "/All/" + ClientMobileNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            // The content is read whatever the status; connection failures from GetAsync
            // propagate.
            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A literal null body yields null, and the ?? replaces it with an empty list.
                return JsonConvert.DeserializeObject<List<Guardian>>(json) ?? new List<Guardian>();
            }
            else
            {
                return new List<Guardian>();
            }
        }
        public static async Task<Guardian> GetByValue(string ClientMobileNumber, string UDIDNumber)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // Both keys are path segments in a fixed order; mobile 777 and UDID U5 give
            // api/Guardian/value/777/U5.
            string Url = APIName + "/value/" + ClientMobileNumber + "/" + UDIDNumber;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A failed or null lookup gives a new Guardian with default values, so callers
                // check its fields rather than testing for null.
                return JsonConvert.DeserializeObject<Guardian>(json) ?? new Guardian();
            }
            else
            {
                return new Guardian();
            }
        }


        public static async Task<Guardian> GetById(long Id)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // An Id of 21 requests api/Guardian/21.
            string Url = APIName + $"/{Id}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<Guardian>(json) ?? new Guardian();
            }
            else
            {
                return new Guardian();
            }
        }
        #endregion
    }
}
