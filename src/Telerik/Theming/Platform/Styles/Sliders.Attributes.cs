using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using Telerik.Maui.Controls.Compatibility;
using Telerik.Maui.Controls.Compatibility.Primitives;
using global::System.Runtime.CompilerServices;
using Telerik.Theming.Platform;
using Telerik.Theming.Platform.Application;

namespace Telerik.Theming.Platform.Styles;

[XamlCompilation(XamlCompilationOptions.Compile)]
[XamlFilePath("TelerikTheming\\Styles\\Platform\\Sliders.xaml")]
public partial class Sliders : ResourceDictionary
{
}
