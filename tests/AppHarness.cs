// Headless test helper: launches the real app (MauiProgram.CreateMauiApp) with the host's platform
// part (stubs/MauiHost) against the stand-in server, and drives it with the host's commands.
using System.Globalization;
using System.Resources;
using MauiHost;
using SkiaSharp;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Xunit;

// One app at a time: Application.Current, the UI thread and the settings are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LifeCertificateApp.Tests;

public sealed class AppHarness
{
    static readonly ResourceManager Strings = new("LifeCertificateApp.Resources.Localization.Strings", typeof(App).Assembly);
    public Driver Host { get; }

    public AppHarness()
    {
        StubServer.Start();
        Host = Driver.Start();
    }

    /// <summary>Runs host commands; returns the last one's output (a failed command fails the test).</summary>
    public string Do(params string[] commands)
    {
        var output = "";
        foreach (var c in commands) Assert.False((output = Host.Execute(c)).StartsWith('!'), $"{c}: {output}");
        return output;
    }

    public string Page => Host.Current.GetType().Name;
    public T View<T>(string name) where T : class => Host.View<T>(name);
    public string? LastNotice => Host.Notices.LastOrDefault();
    public T Service<T>() where T : notnull => Application.Current!.Handler!.MauiContext!.Services.GetRequiredService<T>();

    /// <summary>The app's string for a key in a culture, read from its resources.</summary>
    public static string Text(string key, string culture) => Strings.GetString(key, CultureInfo.GetCultureInfo(culture))!;

    /// <summary>Writes a small JPEG of one colour to the temp folder, for the camera to deliver; returns its path.</summary>
    public static string WriteJpeg(string name, SKColor color)
    {
        var file = Path.Combine(Path.GetTempPath(), name);
        using var bitmap = new SKBitmap(64, 48);
        bitmap.Erase(color);
        File.WriteAllBytes(file, bitmap.Encode(SKEncodedImageFormat.Jpeg, 90).ToArray());
        return file;
    }

    /// <summary>The OTP of the last SMS the stand-in gateway got for a number.</summary>
    public static string SmsOtp(string mobile) => StubServer.LastOtp(mobile).GetAwaiter().GetResult()!;
}
