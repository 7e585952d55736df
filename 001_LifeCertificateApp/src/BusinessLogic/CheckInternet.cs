/*
 * Reports whether the device currently has internet-level network access, completing synchronously
 * despite its async signature.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;
using System.Threading.Tasks;
namespace LifeCertificateApp.BusinessLogic
{
    public static class CheckInternet
    {
        public static async Task<bool> IsAvailable()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
