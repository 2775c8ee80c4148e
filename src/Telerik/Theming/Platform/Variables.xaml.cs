/*
 * A resource dictionary whose entries are defined in its paired XAML markup.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform
{
    public partial class Variables : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public Variables() 
        {
            // Loads the entries from the XAML; skipping this leaves the dictionary without them.
            InitializeComponent();
        }
    }
}
