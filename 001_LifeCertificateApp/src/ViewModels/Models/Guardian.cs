/*
 * Holds a guardian's name, mobile number and relation as unvalidated strings.
 */
namespace LifeCertificateApp.ViewModels.Models
{
    public class Guardian
    {
        public string GuardianName { set; get; }

        public string MobileNumber { set; get; }

       
        public string RelationName { set; get; }
    }
}
