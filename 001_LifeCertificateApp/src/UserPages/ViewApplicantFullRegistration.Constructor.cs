/*
 * Sets up the applicant registration page. The constructor stores the injected user and applicant
 * services and binds a new MainViewModel. It keeps each of the four side pickers' choices in a
 * field, and gives the error list a bold dark-red label template. It also forces the light theme.
 * When the binding context is an ApplicantFullRegistrationViewModel, that view model can close the
 * page by popping the modal stack.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using LifeCertificateApp.ViewModels;
using LifeCertificateApp.BusinessLogic.Services;
using System.Diagnostics.Metrics;
using System.Text.Json;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui;
using System.Net.Http;
using System.Net.Http.Json;
using LifeCertificateDA;
using Syncfusion.Maui.Popup;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    private readonly UserService _UserService;
    private readonly ApplicantFullService _ApplicantFullService;
    public MainViewModel ViewModel { get; set; }
    public DataTemplate DataTemplate { get; set; }
	public ViewApplicantFullRegistration(UserService userService, ApplicantFullService applicantFullService)
	{
		// This must run first, because the pickers and the error list used below are created here.
		InitializeComponent();
        _UserService = userService;
        _ApplicantFullService = applicantFullService;
        ViewModel = new MainViewModel();
        BindingContext = ViewModel;
        // A null or non-string selection falls back to "Front".
        cmbAadhaarSide.SelectedIndexChanged += (s, e) => _currentAadhaarSide = cmbAadhaarSide.SelectedItem as string ?? "Front";
        cmbUDIDSide.SelectedIndexChanged += (s, e) => _currentUDIDSide = cmbUDIDSide.SelectedItem as string ?? "Front";
        cmbSelfVoterIdSide.SelectedIndexChanged += (s, e) => _currentSelfVoterIdSide = cmbSelfVoterIdSide.SelectedItem as string ?? "Front";
        cmbGuardianVoterIdSide.SelectedIndexChanged += (s, e) => _currentGuardianVoterIdSide = cmbGuardianVoterIdSide.SelectedItem as string ?? "Front";
        this.DataTemplate = new DataTemplate(() =>
        {
            Label templateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                TextColor = Colors.DarkRed,
                Margin = new Thickness(10, 5)
            };
            // The "." path binds each error item itself, so a string error is shown as its own
            // text.
            templateLabel.SetBinding(Label.TextProperty, new Binding("."));
            return templateLabel;
        });
        listViewErrors.ItemTemplate = this.DataTemplate;
        // This sets the theme for the whole application, not only for this page.
        Application.Current.UserAppTheme = AppTheme.Light;
        if (this.BindingContext is ApplicantFullRegistrationViewModel vm)
        {
            vm.CloseRequested += async () => await Navigation.PopModalAsync();
        }
    }
}
