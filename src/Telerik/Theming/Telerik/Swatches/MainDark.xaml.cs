/*
 * Resource dictionary whose entries come from its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Telerik.Swatches
{
    public partial class MainDark : ResourceDictionary
    {
        public MainDark()
        {
            // Loads the XAML-declared resources into this dictionary.
            InitializeComponent();
        }
    }
}
