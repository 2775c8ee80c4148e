/*
 * Compiled XAML resource dictionary that loads its markup-defined resources when constructed.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Sliders : ResourceDictionary
    {
        public Sliders()
        {
            // Loads the paired XAML; without this call the dictionary stays empty.
            this.InitializeComponent();
        }
    }
}
