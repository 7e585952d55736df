using System;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
namespace LifeCertificateDA
{
    public class Serialize
    {
        /// <summary>
        /// Sends JSON to BaseAddress + APIURL. Only "POST", "PUT" and "DELETE" are matched,
        /// case-sensitively; any other verb returns null without any request being made.
        /// </summary>
        public static async Task<HttpResponseMessage> SaveData(string Verb, string JSON, string BaseAddress, string APIURL)
        {
            //Stuff the Newtonsoft data into StringContent.
            using StringContent Content = new StringContent(JSON, Encoding.UTF8, "application/json");

            //New up an HttpResponseMessage to hold and manipulate the HTTP Request Response.
            HttpResponseMessage response = null;
            using HttpClient Client = new HttpClient();
            Client.BaseAddress = new Uri(BaseAddress);

            //Perform the http request on the url API endpoint passing in the Content.
            if (Verb == "POST")
            {
                response = await Client.PostAsync(APIURL, Content);
            }
            else if (Verb == "PUT")
            {
                response = await Client.PutAsync(APIURL, Content);
            }
            else if (Verb == "DELETE")
            {
                // DELETE sends no body, so JSON is ignored here and the record must be identified
                // by APIURL.
                response = await Client.DeleteAsync(APIURL);
            }
            return response;
        }

        /// <summary>
        /// No BaseAddress is set, so APIURL must be an absolute URL. The body is returned whatever
        /// the status code, so an error page comes back as if it were data.
        /// </summary>
        public static async Task<string> GetData( string APIURL)
        {
            using HttpClient Client = new HttpClient();

            //Perform the http GET on the url API endpoint.
            using HttpResponseMessage response = await Client.GetAsync(APIURL);


            string result = await response.Content.ReadAsStringAsync();

            return result;
        }
    }
}
