/*
 * Compiled XAML resource dictionary that loads its own resources over a dictionary supplied by the
 * caller.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Chat : ResourceDictionary
    {
        public Chat(ResourceDictionary entry)
        {
            // Merging before InitializeComponent makes the entry's resources available while the
            // XAML loads.
            this.MergedDictionaries.Add(entry);
            InitializeComponent();
        }
    }
}
