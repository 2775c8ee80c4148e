using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Hosting;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Telerik.Maui;

namespace Telerik.Theming.Telerik.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath(@"TelerikTheming\Styles\Telerik\AIPrompt.xaml")]
    public partial class AIPrompt : ResourceDictionary
    {
    }
}
