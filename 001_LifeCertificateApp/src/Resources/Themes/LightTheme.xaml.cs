/*
 * Constructing this resource dictionary loads the entries declared in its paired XAML markup via
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
namespace LifeCertificateApp.Resources.Themes
{
    public partial class LightTheme : ResourceDictionary
    {
        public LightTheme()
        {
            InitializeComponent();
        }
    }
}
