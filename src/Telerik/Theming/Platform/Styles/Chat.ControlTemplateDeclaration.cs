using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles
{
    /// <summary>
    /// The platform implementation of tht Chat styles for Telerik UI
    /// </summary>
    public partial class Chat : ResourceDictionary
    {
        private sealed partial class ChatControlTemplate
        {
        }
    }
}
