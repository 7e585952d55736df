using LifeCertificateClass;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.Popup;

namespace LifeCertificateApp.UserPages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
}
