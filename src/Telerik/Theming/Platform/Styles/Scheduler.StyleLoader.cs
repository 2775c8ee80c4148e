/*
 * Declares the Scheduler resource dictionary, which nests a private sealed StyleLoader class with
 * an empty constructor.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// Element that implements ResourceDictionary.
    /// </summary>
    public partial class Scheduler : ResourceDictionary
    {
        private sealed partial class StyleLoader
        {
            /// <summary>
            /// The constructor body is empty, so it does no setup of its own.
            /// </summary>
            public StyleLoader()
            {
            }
        }
    }
}
