/*
 * Declares a partial resource dictionary tied to a XAML file that is compiled at build time, with
 * a nested private helper class.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\NumericInput.xaml")]
    public partial class NumericInput : ResourceDictionary
    {
        private sealed partial class StyleData
        {
            /// <summary>
            /// Takes no arguments and runs no code.
            /// </summary>
            public StyleData() { }
        }
    }
}
