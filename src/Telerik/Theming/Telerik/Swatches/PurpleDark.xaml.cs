/*
 * A MAUI resource dictionary whose constructor loads its resources from the paired XAML.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Swatches
{
    public partial class PurpleDark : ResourceDictionary
    {
        public PurpleDark()
        {
            // Without this call, the resources declared in XAML are never loaded.
            InitializeComponent();
        }
    }
}
