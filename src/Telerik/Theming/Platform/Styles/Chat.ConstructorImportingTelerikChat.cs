/*
 * Resource dictionary whose XAML is compiled at build time and loaded when an instance is
 * constructed.
 */
namespace Telerik.Theming.Platform.Styles;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls.Chat;
using Telerik.Maui.Controls.ListView;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Chat : ResourceDictionary
{
    public Chat()
    {
        // Loads the XAML-declared resources into this dictionary; without it none of them get
        // added.
        this.InitializeComponent();
    }
}
