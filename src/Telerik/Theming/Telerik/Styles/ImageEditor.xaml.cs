/*
 * Builds the image editor's resource dictionary by merging the supplied buttons and toolbar
 * dictionaries, then loading its own compiled XAML resources.
 */
namespace Telerik.Theming.Telerik.Styles
{
    [global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\ImageEditor.xaml")]
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class ImageEditor : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        public ImageEditor(global::Microsoft.Maui.Controls.ResourceDictionary buttons, global::Microsoft.Maui.Controls.ResourceDictionary toolbar)
        {
            base.MergedDictionaries.Add(buttons);
            base.MergedDictionaries.Add(toolbar);
            // The merges happen first, so both dictionaries are already in place when the XAML's
            // own resources load.
            InitializeComponent();
        }
    }
}
