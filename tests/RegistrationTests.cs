using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.UserPages;
using MauiHost;
using Xunit;
using Xunit.Abstractions;

namespace LifeCertificateApp.Tests;

public class RegistrationTests(ITestOutputHelper output)
{
    [Fact]
    public void Probe()
    {
        StubServer.Start();
        var d = Driver.Start();
        d.Loop.Invoke(() => d.Window.Page = new NavigationPage(new ViewNewHomePage(new UserService())));
        output.WriteLine(d.Execute("tap btnNewRegistration"));
        output.WriteLine(d.Execute("show"));
        var p = (ViewApplicantFullRegistration)d.Current;
        output.WriteLine(d.Loop.Invoke(() => ((Picker)p.FindByName("cmbSalutation")).Items.Count.ToString()));
        foreach (var n in d.Notices) output.WriteLine(n);
        foreach (var e in d.Loop.Errors) output.WriteLine(e.ToString());
    }
}
