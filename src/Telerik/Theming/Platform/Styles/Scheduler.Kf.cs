/*
 * A partial ResourceDictionary, marked for compiled XAML and linked to its XAML file path, nesting
 * a private sealed type that has only an empty constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui;
using Telerik.Maui.Controls.Scheduler;
namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Scheduler.xaml")]
    public partial class Scheduler : ResourceDictionary
    {
        private sealed partial class kf
        {
            /// <summary>
            /// Takes no arguments and sets no state.
            /// </summary>
            public kf()
            {
            }
        }
    }
}
