using System;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using LifeCertificateApp.Services;
using LifeCertificateApp.ViewModels;
using System.Diagnostics.Metrics;
using System.Text.Json;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui;
using System.Net.Http;
using System.Net.Http.Json;
using LifeCertificateDA;
using Syncfusion.Maui.Popup;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
	public ViewApplicantFullRegistration()
	{
		InitializeComponent();
        this.DataTemplate = new DataTemplate(() =>
        {
            Label templateLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                TextColor = Colors.DarkRed,
                Margin = new Thickness(10, 5)
            };
            // The "." path binds each entry itself, so the label shows the item's string form.
            templateLabel.SetBinding(Label.TextProperty, new Binding("."));
            return templateLabel;
        });
        // This sets the theme for the whole application, not only this page.
        Application.Current.UserAppTheme = AppTheme.Light;
        // Subscribes only if InitializeComponent has already set the BindingContext to this view
        // model; a context assigned later gets no close handler.
        if (this.BindingContext is ApplicantFullRegistrationViewModel vm)
        {
            vm.CloseRequested += async () => await Navigation.PopModalAsync();
        }
    }
}
