using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\RichTextEditor.xaml")]
    public partial class RichTextEditor : ResourceDictionary
    {
        private sealed partial class jj
        {
            public jj()
            {
            }
        }
    }
}
