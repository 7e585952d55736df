/*
 * Help page code-behind that binds a new MainViewModel as its view context and blanks its video
 * web view before default back navigation runs.
 */
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateClass.Services;

namespace LifeCertificateApp.UserPages;

public partial class ViewHelpPage : ContentPage
{
    public MainViewModel ViewModel { get; set; }
    User CurrentUser = new User();
    private readonly UserService _UserService;

    public ViewHelpPage(UserService userService)
    {
        InitializeComponent();
        _UserService = userService;
        ViewModel = new MainViewModel();
        BindingContext = ViewModel;
    }


    protected override bool OnBackButtonPressed()
    {
        // Replacing the source with an empty HTML document unloads the current page and anything
        // it was playing before the page is left.
        HelpVideoWebView.Source = null;
        HelpVideoWebView.Source = new HtmlWebViewSource
        {
            Html = @"<html><body></body></html>"
        };

        return base.OnBackButtonPressed();
    }

}
