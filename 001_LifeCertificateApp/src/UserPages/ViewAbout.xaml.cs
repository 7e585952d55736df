/*
 * Sets up an about page that binds a fresh MainViewModel and shows the version and build date.
 */
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.Services;
using Microsoft.Maui.Controls;

namespace LifeCertificateApp.UserPages;

public partial class ViewAbout : ContentPage
{
    private readonly UserService _UserService;

    public MainViewModel ViewModel { get; set; }

    private User CurrentUser = new();
    public ViewAbout(UserService userService)
    {
        // This must run before lblVersion is touched, since the XAML-built label is null until
        // then.
        InitializeComponent();
        _UserService = userService;

        ViewModel = new MainViewModel();
        BindingContext = ViewModel;
        // For a numeric version, the 0.0 format shows one decimal place, so 3 reads as "Version
        // 3.0".
        lblVersion.Text = $"Version {StandardData.CurrentVersion:0.0} ({StandardData.BuildDate})";
    }
}
