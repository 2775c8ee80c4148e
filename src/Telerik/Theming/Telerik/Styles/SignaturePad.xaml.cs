/*
 * Code-behind for a resource dictionary whose XAML markup is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignaturePad : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public SignaturePad()
        {
            // Loads the resources declared in the XAML; without this call the dictionary stays
            // empty.
            this.InitializeComponent();
        }
    }
}
