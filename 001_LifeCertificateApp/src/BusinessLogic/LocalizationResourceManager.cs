/*
 * Switches the app's language at runtime and looks up localized strings for the current UI
 * culture, saving the choice under the AppLanguage preference.
 */
using System.Globalization;
using System.Resources;
using LifeCertificateApp.Resources.Localization;

namespace LifeCertificateApp.BusinessLogic;
public static class LocalizationResourceManager
{
    public static void SetCulture(string languageCode)
    {
        // An unknown code makes CultureInfo throw before anything is changed or saved; only the
        // calling thread's cultures are set.
        var culture = new CultureInfo(languageCode);
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;

        // store preference for next app start
        Preferences.Set("AppLanguage", languageCode);
    }

    public static string GetValue(string key)
    {
        // GetString returns null when the key has no entry in any fallback resource.
        return Strings.ResourceManager.GetString(key, Thread.CurrentThread.CurrentUICulture);
    }
}
