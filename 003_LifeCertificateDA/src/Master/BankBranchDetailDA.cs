using LifeCertificateClass;
using LifeCertificateClass.Master;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LifeCertificateDA.Master
{
    public class BankBranchDetailDA
    {
        /// <summary>
        /// Looks up branch details on the IFSC lookup service at GeneralSettings.IfscLookupAddress
        /// (a public one by default). Returns an empty
        /// BankBranchDetail on a non-success status, for example an unknown code.
        /// </summary>
        public static async Task<BankBranchDetail> GetByIFSC(string IFSCCode)
        {
            HttpClient client = new HttpClient();
            try
            {
                // IFSCCode is appended unescaped, so it should contain only the code itself.
                string URL = GeneralSettings.IfscLookupAddress + IFSCCode;
                HttpResponseMessage response = await client.GetAsync(URL);
                if (response.IsSuccessStatusCode)
                {
                    string responseData= await response.Content.ReadAsStringAsync();
                    BankBranchDetail bankBranchDetail= JsonConvert.DeserializeObject<BankBranchDetail>(responseData)?? new BankBranchDetail();
                    return bankBranchDetail;
                }
                else
                {
                    return new BankBranchDetail();
                }
            }
            finally
            {
                // Runs on every path, including when the request or the JSON parse throws.
                client.Dispose();
            }
        }
    }
}
