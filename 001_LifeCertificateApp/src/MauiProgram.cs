using CommunityToolkit.Maui;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.UserPages;

namespace LifeCertificateApp
{
    public static class MauiProgram
    {
        /// <summary>
        /// Builds the app: the toolkit and its camera, and the services and first page that App
        /// resolves.
        /// </summary>
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder
                .UseMauiApp<App>()
                .UseMauiCommunityToolkit()
                .UseMauiCommunityToolkitCamera();

            builder.Services.AddSingleton<UserService>();
            builder.Services.AddTransient<ViewChooseLanguage>();

            return builder.Build();
        }
    }
}
