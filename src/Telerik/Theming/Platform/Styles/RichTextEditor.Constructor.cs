/*
 * Builds a compiled-XAML resource dictionary that merges two caller-supplied dictionaries before
 * loading its own resources.
 */
using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\RichTextEditor.xaml")]
    public partial class RichTextEditor : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public RichTextEditor(ResourceDictionary buttons, ResourceDictionary toolbar)
        {
            this.MergedDictionaries.Add(buttons);
            this.MergedDictionaries.Add(toolbar);
            
            // This runs after the merges so the XAML's resources can resolve keys from the buttons
            // and toolbar dictionaries while loading.
            this.InitializeComponent();
        }
    }
}
