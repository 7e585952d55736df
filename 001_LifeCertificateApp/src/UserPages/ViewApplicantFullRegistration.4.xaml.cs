using global::ApplicantRegistrationClass;
using LifeCertificateApp.AppClasses;
using LifeCertificateApp.Services;
using LifeCertificateApp.UserControls;
using LifeCertificateClass;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using DrawingLine = global::ApplicantRegistrationClass.DrawingLine;
using DrawingPoint = global::ApplicantRegistrationClass.DrawingPoint;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    /// <summary>
    /// Static, so one flag is shared by every instance of this page and lasts for the whole app
    /// process; it starts true on launch.
    /// </summary>
    private static bool FirstRun = true;
}
