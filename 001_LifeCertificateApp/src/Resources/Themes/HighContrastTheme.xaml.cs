/*
 * Constructing this resource dictionary loads the entries declared in its paired XAML file through
 * InitializeComponent.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
namespace LifeCertificateApp.Resources.Themes
{
    public partial class HighContrastTheme : ResourceDictionary
    {
        public HighContrastTheme()
        {
            InitializeComponent();
        }
    }
}
