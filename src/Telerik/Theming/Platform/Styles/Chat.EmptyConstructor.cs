/*
 * Declares a compiled-XAML resource dictionary type with a public parameterless constructor whose
 * body is empty.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Chat : Microsoft.Maui.Controls.ResourceDictionary
    {
        public Chat()
        {
        }
    }
}
