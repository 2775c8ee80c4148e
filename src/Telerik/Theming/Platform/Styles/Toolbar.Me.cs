/*
 * Declares a sealed nested class inside the Toolbar resource dictionary and gives it an empty
 * public constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;
#nullable disable
namespace Telerik.Theming.Platform.Styles
{
    public partial class Toolbar : ResourceDictionary
    {
        private sealed partial class me
        {
            /// <summary>
            /// Takes no arguments and runs no code of its own.
            /// </summary>
            public me()
            {
            }
        }
    }
}
