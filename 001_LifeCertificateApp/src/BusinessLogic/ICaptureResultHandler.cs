/*
 * Declares one async method that takes a captured image result and completes when its handling is
 * done.
 */
using System.Threading.Tasks;

namespace LifeCertificateApp.BusinessLogic
{
    public interface ICaptureResultHandler
    {
        Task HandleCaptureResultAsync(CapturedImageResult result);
    }
}
