/*
 * Adds to a partial resource dictionary type a private nested type whose constructor takes no
 * arguments and does nothing.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles {

    public partial class DataGrid : ResourceDictionary {
        private sealed partial class hk {
            public hk()
            {
            }
        }
    }
}
