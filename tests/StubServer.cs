// Starts the stand-in server (stubs/LifeCertificateApi) in this process, once per test run, and points
// the DA settings at it before any DA class is touched. Every test class calls StubServer.Start().
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using LifeCertificateDA;
using Microsoft.AspNetCore.Builder;

namespace LifeCertificateApp.Tests;

public static class StubServer
{
    public const string Url = "http://127.0.0.1:5127";

    static readonly Lazy<WebApplication> App = new(() =>
    {
        var app = LifeCertificateApi.Api.Build(["--urls", Url]);
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    });

    [ModuleInitializer]
    internal static void PointSettings()
    {
        GeneralSettings.ClientBaseAddress = GeneralSettings.ClientBaseAddressLocal;
        GeneralSettings.SmsGatewayAddress = GeneralSettings.ClientBaseAddressLocal + "sms";
        GeneralSettings.IfscLookupAddress = GeneralSettings.ClientBaseAddressLocal + "ifsc/";
    }

    /// <summary>Starts the stand-in on Url unless this test run already has.</summary>
    public static void Start() => _ = App.Value;

    /// <summary>The OTP in the last SMS the stand-in gateway got for this mobile number, or null.</summary>
    public static async Task<string?> LastOtp(string mobile)
    {
        Start();
        using var client = new HttpClient();
        var response = await client.GetAsync($"{Url}/sms/last/{mobile}");
        return response.IsSuccessStatusCode ? (string?)JsonNode.Parse(await response.Content.ReadAsStringAsync())?["OTP"] : null;
    }
}
