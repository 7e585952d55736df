/*
 * Fills the registration form's pick lists from master-data lookups while a shimmer placeholder
 * shows. OnAppearing calls OnLoaded on every appearance, but the FirstRun flag limits fetching to
 * the first successful pass, and errors are reported through AlertHelper.
 */
using LifeCertificateClass;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    /// <summary>
    /// One flag per page instance, so each new registration page loads its lists once; coming
    /// back from the camera or the preview fires OnAppearing again but keeps the form.
    /// </summary>
    private bool FirstRun = true;

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await OnLoaded();
    }

    public async Task OnLoaded()
    {
        try
        {
            ShimmerLoading.IsVisible = true;
            if (FirstRun == true)
            {
                cmbSalutation.ItemsSource = await LifeCertificateDA.Master.SalutationDA.GetAll();
                cmbGender.ItemsSource = await LifeCertificateDA.Master.GenderDA.GetAll();
                // Purposes go into a field rather than a picker's ItemsSource.
                _Purposes = await LifeCertificateDA.Master.PurposeDA.GetAll();
                cmbScheme.ItemsSource = await LifeCertificateDA.Master.SchemeDA.GetAll();
                cmbDisabilityType.ItemsSource = await LifeCertificateDA.Master.DisabilityTypeDA.GetAll();
                cmbExpiryType.ItemsSource = await LifeCertificateDA.Master.ExpiryTypeDA.GetAll();
                cmbRelation.ItemsSource = await LifeCertificateDA.Master.RelationDA.GetAll();
                // Cleared only after all seven lookups succeed, so a failed load leaves it true
                // and the next appearance refetches every list.
                FirstRun = false;
            }
            ShimmerLoading.IsVisible = false;
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error, 5);
        }
        finally
        {
            // Hides the shimmer even when a lookup throws.
            ShimmerLoading.IsVisible = false;
        }
    }
}
