/*
 * Declares one async OnLoaded method that implementing types use to run their load work.
 */
using System.Threading.Tasks;

namespace LifeCertificateApp
{
    public interface IPageLifecycleAware
    {
        Task OnLoaded();
    }
}
