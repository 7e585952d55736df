/*
 * Sets up the MAUI application: the constructor keeps the injected service provider, pins light
 * appearance and en-US culture on the current thread, then applies the theme stored in
 * preferences. CreateWindow resolves the language-choice page from that provider and wraps it in a
 * navigation page colored from the theme resources. RequestPermissionsAsync asks for camera,
 * location and phone access and reports whether all three were granted.
 */
using LifeCertificateApp.Resources.Themes;
using LifeCertificateApp.UserPages;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Syncfusion.Licensing;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace LifeCertificateApp
{
    public partial class App : Microsoft.Maui.Controls.Application
    {
        private readonly IServiceProvider _serviceProvider;

        public IServiceProvider Services => _serviceProvider;

        public App(IServiceProvider serviceProvider)
        {
            InitializeComponent();
            _serviceProvider = serviceProvider;

            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");


            // Force English culture
            CultureInfo culture = new CultureInfo("en-US");
            // Keeps the platform appearance light whatever the system setting; the colors
            // themselves come from the dictionary SetTheme merges.
            Current.UserAppTheme = AppTheme.Light;
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Load saved or default theme
            string savedTheme = Preferences.Get("AppTheme", "Light");
            SetTheme(savedTheme);
        }

        public void SetTheme(string theme)
        {
            // Clearing prevents theme dictionaries from stacking on a switch, but it also drops
            // any other merged dictionaries.
            Resources.MergedDictionaries.Clear();

            if (theme == "HighContrast")
                Resources.MergedDictionaries.Add(new HighContrastTheme());
            else
            {
                Resources.MergedDictionaries.Add(new LightTheme());
                // Any value other than exactly "HighContrast", including an unknown stored one,
                // falls back to Light and is saved as "Light".
                theme = "Light";
            }

            Preferences.Set("AppTheme", theme);

            System.Console.WriteLine($"[Theme] Loaded: {theme}");
        }




        protected override Microsoft.Maui.Controls.Window CreateWindow(IActivationState? activationState)
        {
            // GetService returns null for an unregistered type, so the check below fails fast
            // instead of building an empty window.
            var option = _serviceProvider.GetService<ViewChooseLanguage>();

            if (option == null)
            {
                throw new InvalidOperationException("Login Page could not be resolved. Ensure it is registered in the DI container.");
            }

            return new Window(new NavigationPage(option)
            {
                BarBackgroundColor = (Color)Application.Current.Resources["PrimaryColor"],
                BarTextColor = Colors.White
            });

        }

        public async Task<bool> RequestPermissionsAsync()
        {
            try
            {
                // Prompts run one after another; a denial does not skip the later requests.
                var cameraPermission = await Permissions.RequestAsync<Permissions.Camera>();
                var locationPermission = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                var phonePermission = await Permissions.RequestAsync<Permissions.Phone>();

                // Only Granted counts, so any other status for one permission makes the result
                // false.
                return cameraPermission == PermissionStatus.Granted &&
                       locationPermission == PermissionStatus.Granted && phonePermission == PermissionStatus.Granted;
            }
            catch (Exception ex)
            {
                // An exception also yields false, so callers cannot tell it apart from a denial.
                Console.WriteLine("Error requesting permissions: " + ex.Message);
                return false;
            }
        }


    }
}
