/*
 * Asks the detect route whether a base64 image contains a face. The image is wrapped in a JSON
 * object with a single Base64Image property, POSTed to api/FaceDetection/detect, and the
 * FaceDetected flag from the reply is returned. A non-success status returns false. The finally
 * block disposes the HttpClient whether the call returns or throws.
 */
using System.Text;
using Newtonsoft.Json;

namespace LifeCertificateDA.ClientData
{
    public class FaceDetectionDA
    {
        public static string BaseURL = GeneralSettings.ClientBaseAddress;
        public static string APIName = "api/FaceDetection";
        public static async Task<bool> ValidateFaceDetectionAsync(string _Base64Image)
        {
            var client = new HttpClient { BaseAddress = new Uri(BaseURL) };
            try
            {
                var content = new StringContent(JsonConvert.SerializeObject(new { Base64Image = _Base64Image }), Encoding.UTF8, "application/json");

                var response = await client.PostAsync(APIName + "/detect", content);
                if (!response.IsSuccessStatusCode)
                    return false;

                var result = JsonConvert.DeserializeObject<FaceDetectionResult>(await response.Content.ReadAsStringAsync());
                return result.FaceDetected;
            }
            finally
            {
                client.Dispose(); // Clean up HttpClient
            }
        }
        /// <summary>
        /// Newtonsoft matches the reply's FaceDetected property to this class ignoring case, and a
        /// reply without that property leaves it false.
        /// </summary>
        public class FaceDetectionResult
        {
            public bool FaceDetected { get; set; }
        }
    }
}
