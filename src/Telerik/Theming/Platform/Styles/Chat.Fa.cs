using global::Microsoft.Maui;
using global::Microsoft.Maui.Controls;
using global::Microsoft.Maui.Controls.Xaml;
using global::Microsoft.Maui.Controls.Shapes;
using global::Microsoft.Maui.Controls.PlatformConfiguration;
using global::System.Diagnostics.CodeAnalysis;


// Ignore Spelling: local Maui
namespace Telerik.Theming.Platform.Styles {
    public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class fa {
            /// <summary>
            /// Empty constructor; the nested class holds no state and does no setup of its own.
            /// </summary>
            public fa() {
            }
        }
    }
}
