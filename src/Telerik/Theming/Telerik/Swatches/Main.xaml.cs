/*
 * Resource dictionary whose entries come from its paired XAML markup when constructed.
 */
namespace Telerik.Theming.Telerik.Swatches
{
    using Microsoft.Maui.Controls.Xaml;

    public partial class Main : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public Main()
        {
            // Without this call, the XAML-defined resources never load into the dictionary.
            InitializeComponent();
        }
    }
}
