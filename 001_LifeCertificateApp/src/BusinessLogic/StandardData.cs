/*
 * Holds the app's version number and build-date text as mutable static fields.
 */
using LifeCertificateClass.ClientData.ApplicantData;

namespace LifeCertificateApp.BusinessLogic
{
    public static class StandardData
    {
        public static double CurrentVersion = 1.0;

        public static string BuildDate = "24-05-2025";
    }
}
