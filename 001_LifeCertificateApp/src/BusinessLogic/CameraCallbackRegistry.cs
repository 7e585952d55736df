/*
 * Holds one static async callback slot for captured image results, which any code can set or
 * replace.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
namespace LifeCertificateApp.BusinessLogic
{
    public static class CameraCallbackRegistry
    {
        public static Func<CapturedImageResult, Task> CaptureCallback { get; set; }
    }
}
