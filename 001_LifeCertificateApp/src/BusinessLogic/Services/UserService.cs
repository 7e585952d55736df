/*
 * Keeps one User object in memory behind set, get and reset calls. A null argument or a reset
 * stores a new empty User, so GetData never returns null.
 */
namespace LifeCertificateApp.BusinessLogic.Services
{
    public class UserService
    {
        private LifeCertificateClass.Services.User _User;

        public UserService()
        {
            _User = new LifeCertificateClass.Services.User();
        }

        public void SetData(LifeCertificateClass.Services.User User)
        {
            _User = User ?? new();
        }

        public LifeCertificateClass.Services.User GetData()
        {
            return _User ?? new();
        }

        public void ResetData()
        {
            _User = new();
        }
    
    }
}
