// Stand-in for Syncfusion.Licensing: the library's own licence registration. It keeps the key it is
// given and does nothing else: it makes no key and reports no key as valid.
namespace Syncfusion.Licensing;

public static class SyncfusionLicenseProvider
{
    internal static string? RegisteredKey { get; private set; }

    public static void RegisterLicense(string licenseKey) => RegisteredKey = licenseKey;
}
