/*
 * Reads and writes Document records through the api/Document routes of the client API. Each read
 * is scoped to a client mobile number that is placed in the path. Inserts, updates and deletes
 * serialize the Document to indented JSON, send it through Serialize.SaveData, and turn the status
 * into 1 or 0. Queries open a new HttpClient on BaseURL, send a GET, and deserialize the body. On
 * any non-success status they return an empty list or a default Document, never null. BaseURL and
 * APIName are mutable statics shared by every call in this class.
 */
using System.Net;
using LifeCertificateClass.ClientData.Plain;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData
{
    public class DocumentDA
    {
        /// <summary>
        /// Copied from GeneralSettings.ClientBaseAddress on first use of the class. Reassigning it
        /// here affects only DocumentDA.
        /// </summary>
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/Document";
        #region Methods

        /// <summary>
        /// Returns 1 only on 201 Created. A 200 OK from the add route still yields 0.
        /// </summary>
        public static async Task<int> Insert(Document IObject)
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
        /// Counts only 200 OK as success, so 204 No Content returns 0.
        /// </summary>
        public static async Task<int> Update(Document IObject)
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

        public static async Task<int> Delete(Document IObject)
        {
            int Result = 0;
            string strJsonFormat = JsonConvert.SerializeObject(IObject, Formatting.Indented);
            // Puts the Id in the route and also sends the full JSON body. For example, Id 7 gives
            // api/Document/delete/7.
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
        /// Lists every document for one client. An error status or a JSON null body returns an
        /// empty list.
        /// </summary>
        public static async Task<List<Document>> GetAll(string ClientMobileNumber)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            // The mobile number is joined on unchanged, so 12345 gives api/Document/All/12345.
            string url = APIName + $"/All/" + ClientMobileNumber;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Document> ObjectList = JsonConvert.DeserializeObject<List<Document>>(result) ?? new List<Document>();
                return ObjectList;
            }
            return new List<Document>();
        }

        /// <summary>
        /// Filters by status name within one client. The path is allByStatus/{client}/{status}, and
        /// reversing the arguments silently queries a different route value.
        /// </summary>
        public static async Task<List<Document>> GetAllByStatus(string ClientMobileNumber, string DocumentStatusName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/allByStatus/" + ClientMobileNumber + "/" + DocumentStatusName;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Document> ObjectList = JsonConvert.DeserializeObject<List<Document>>(result) ?? new List<Document>();
                return ObjectList;
            }
            return new List<Document>();
        }

        /// <summary>
        /// Filters by type name within one client using allByType/{client}/{type}. A failed call
        /// looks the same as a type with no documents.
        /// </summary>
        public static async Task<List<Document>> GetAllByType(string ClientMobileNumber, string DocumentTypeName)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/allByType/" + ClientMobileNumber + "/" + DocumentTypeName;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Document> ObjectList = JsonConvert.DeserializeObject<List<Document>>(result) ?? new List<Document>();
                return ObjectList;
            }
            return new List<Document>();
        }

        /// <summary>
        /// Returns the documents linked to one staff mobile number under one client. The client
        /// number always comes first in the path.
        /// </summary>
        public static async Task<List<Document>> GetAllByStaffMobileNumber(string ClientMobileNumber, string StaffMobileNumber)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/allByStaffMobileNumber/" + ClientMobileNumber + "/" + StaffMobileNumber;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                List<Document> ObjectList = JsonConvert.DeserializeObject<List<Document>>(result) ?? new List<Document>();
                return ObjectList;
            }
            return new List<Document>();
        }

        /// <summary>
        /// Looks up a single document by client number and document number. A miss returns new
        /// Document() rather than null, so callers must inspect its fields.
        /// </summary>
        public static async Task<Document> GetByValue(string ClientMobileNumber, string DocumentNumber)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + "/value/" + ClientMobileNumber + "/" + DocumentNumber;
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Document Object = JsonConvert.DeserializeObject<Document>(result) ?? new Document();
                return Object;
            }
            return new Document();
        }

        /// <summary>
        /// Looks up a document by Id alone, with no client number in the path. On failure it
        /// returns a default Document.
        /// </summary>
        public static async Task<Document> GetById(long Id)
        {
            using HttpClient client = new();
            client.BaseAddress = new Uri(BaseURL);
            string url = APIName + $"/{Id}";
            var response = await client.GetAsync(url);
            string result = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                Document status = JsonConvert.DeserializeObject<Document>(result) ?? new Document();
                return status;
            }
            return new Document();
        }
        #endregion Methods
    }
}
