/*
 * Resource dictionary whose entries are defined in companion XAML, compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SegmentedControl : ResourceDictionary
    {
        public SegmentedControl()
        {
            // Loads the XAML-defined entries; skipping it leaves the dictionary empty.
            this.InitializeComponent();
        }
    }
}
