/*
 * Turns off all compiler warnings for this file and adds a nested class to the partial Toolbar
 * resource dictionary.
 */
#pragma warning disable

namespace Telerik.Theming.Platform.Styles {
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Controls.PlatformConfiguration;
    using MIRIVEL;
    
    public partial class Toolbar : global::Microsoft.Maui.Controls.ResourceDictionary {
        /// <summary>
        /// Being private and sealed, it can be used only inside Toolbar and cannot be subclassed.
        /// </summary>
        private sealed class Helper {
                    }
    }
}
