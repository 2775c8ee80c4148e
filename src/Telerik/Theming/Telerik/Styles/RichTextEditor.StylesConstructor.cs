/*
 * Builds a resource dictionary that merges the two given dictionaries and then loads its own
 * compiled XAML resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RichTextEditor : ResourceDictionary
    {
        public RichTextEditor(ResourceDictionary buttons, ResourceDictionary toolbar)
        {
            MergedDictionaries.Add(buttons);
            MergedDictionaries.Add(toolbar);
            // The merging happens first, so those resources are already present while this
            // dictionary's XAML entries load.
            InitializeComponent();
        }
    }
}
