// The host example: stands in for a phone running the app. It does the platform's part headless
// (HeadlessPlatform), points the app at the stand-in server, opens the app's window and reads
// commands from standard input, one a line (Driver.Commands), so a piped script runs a job:
//   dotnet run --project stubs/LifeCertificateApi --urls http://127.0.0.1:5127
//   dotnet run --project stubs/MauiHost < script.txt
using LifeCertificateDA;
using MauiHost;

// Before any DA class is touched: each copies the base address when first used. The stand-in
// server also plays the SMS gateway and the IFSC lookup.
GeneralSettings.ClientBaseAddress = GeneralSettings.ClientBaseAddressLocal;
GeneralSettings.SmsGatewayAddress = GeneralSettings.ClientBaseAddressLocal + "sms";
GeneralSettings.IfscLookupAddress = GeneralSettings.ClientBaseAddressLocal + "ifsc/";

var driver = Driver.Start();
Console.WriteLine($"[Host] window open; commands: {string.Join(", ", Driver.Commands)}");
for (string? line; (line = Console.ReadLine()) != null && line.Trim() != "quit";)
{
    if (line.TrimStart().StartsWith('#')) continue;
    Console.WriteLine("> " + line);
    var output = driver.Execute(line);
    if (output.Length > 0) Console.WriteLine(output);
}
