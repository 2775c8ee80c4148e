/*
 * Resource dictionary filled from its paired XAML, which is compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComboBox : ResourceDictionary
    {
        public ComboBox()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
