// Stands in for CommunityToolkit.Maui's AppBuilderExtensions (UseMauiCommunityToolkit) and
// CommunityToolkit.Maui.Camera's (UseMauiCommunityToolkitCamera).
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;

[assembly: Microsoft.Maui.Controls.XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>Nothing to set up here: toasts and popups need no services.</summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;

    /// <summary>Registers the camera provider (one rear and one front camera) in the builder's services.</summary>
    public static MauiAppBuilder UseMauiCommunityToolkitCamera(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<ICameraProvider, CameraProvider>();
        return builder;
    }
}
