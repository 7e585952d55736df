/*
 * Client-side access to the WorkFlowStep endpoints. Insert is the one write that returns data: on
 * 201 Created it returns the step deserialized from the response body, and otherwise an empty
 * WorkFlowStep. Update and Delete return 1 or 0. Steps can be listed all together or by staff
 * level name, and a single step can be fetched by the status it starts from, by step name or by
 * Id. Every read opens its own HttpClient and returns an empty list or a new WorkFlowStep when the
 * call fails.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Newtonsoft.Json;
using System.Net;

namespace LifeCertificateDA.ClientData.ApplicantData
{
    public class WorkFlowStepDA
    {
        /// <summary>
        /// This is read once, when the class is initialized; later changes to
        /// GeneralSettings.ClientBaseAddress do not reach it.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/WorkFlowStep";



        #region Methods for WorkFlowStep

        public static async Task<WorkFlowStep> Insert(WorkFlowStep IObject)
        {
            // This default object is the failure result, so a caller that sees default fields
            // knows the insert was not confirmed.
            WorkFlowStep CurrentObject = new WorkFlowStep();

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("POST", Object_Json_Serialized, BaseURL, APIName + "/add");

            // Only 201 Created leads to reading the body; any other status skips deserialization
            // and returns the default object.
            if (response.StatusCode == HttpStatusCode.Created)
            {
                var json = await response.Content.ReadAsStringAsync();

                // The returned step is the server's version from the response body, not IObject,
                // so fields set by the server appear only in this result.
                CurrentObject = JsonConvert.DeserializeObject<WorkFlowStep>(json) ?? new WorkFlowStep();

                return CurrentObject;
            }
            else
            {
                return CurrentObject;
            }

        }


        public static async Task<int> Update(WorkFlowStep IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            HttpResponseMessage response = await Serialize.SaveData("PUT", Object_Json_Serialized, BaseURL, APIName + "/update");

            // Exactly 200 OK is required for a result of 1.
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

        public static async Task<int> Delete(WorkFlowStep IObject)
        {
            int Result = 0;

            string Object_Json_Serialized = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // The Id taken from the object forms the route, and the object is also sent as the
            // DELETE body.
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
        public static async Task<List<WorkFlowStep>> GetAll()
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The overload without arguments requests the bare listing route,
            // api/WorkFlowStep/All.
            string Url = APIName + "/All";

            HttpResponseMessage response = await client.GetAsync(Url);

            // The body is read before the status check; GetAsync exceptions are not caught.
            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                // A null deserialization becomes an empty list, so neither overload returns null.
                return JsonConvert.DeserializeObject<List<WorkFlowStep>>(json) ?? new List<WorkFlowStep>();
            }
            else
            {
                return new List<WorkFlowStep>();
            }
        }

        public static async Task<List<WorkFlowStep>> GetAll(string StaffLevelName)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The staff level name is appended unencoded; level Clerk gives
            // api/WorkFlowStep/All/Clerk.
            string Url = APIName + "/All/" + StaffLevelName;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<List<WorkFlowStep>>(json) ?? new List<WorkFlowStep>();
            }
            else
            {
                return new List<WorkFlowStep>();
            }
        }
        public static async Task<WorkFlowStep> GetByValueByFromStatus(string FromApplicationStatusName)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The lookup is keyed by a status name; status Submitted gives
            // api/WorkFlowStep/valueByFromStatus/Submitted, and one step object is expected back.
            string Url = APIName + "/valueByFromStatus/" + FromApplicationStatusName;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                // A failed request or a null body gives a new WorkFlowStep, so callers have to
                // inspect its fields to detect no match.
                return JsonConvert.DeserializeObject<WorkFlowStep>(json) ?? new WorkFlowStep();
            }
            else
            {
                return new WorkFlowStep();
            }
        }
        public static async Task<WorkFlowStep> GetByValue(string WorkFlowStepName)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // The step name is a single path segment, so a name containing / changes the route.
            string Url = APIName + "/value/" + WorkFlowStepName;

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<WorkFlowStep>(json) ?? new WorkFlowStep();
            }
            else
            {
                return new WorkFlowStep();
            }
        }


        public static async Task<WorkFlowStep> GetById(long Id)
        {
            using HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(BaseURL);

            // An Id of 5 requests api/WorkFlowStep/5.
            string Url = APIName + $"/{Id}";

            HttpResponseMessage response = await client.GetAsync(Url);

            var json = await response.Content.ReadAsStringAsync();

            if (response.IsSuccessStatusCode)
            {
                return JsonConvert.DeserializeObject<WorkFlowStep>(json) ?? new WorkFlowStep();
            }
            else
            {
                return new WorkFlowStep();
            }
        }
        #endregion
    }
}
