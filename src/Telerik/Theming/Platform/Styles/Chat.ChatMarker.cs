/*
 * Adds an empty, private, sealed nested type to the partial Chat resource dictionary, with no
 * members, state or behavior.
 */
namespace Telerik.Theming.Platform.Styles
{
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;

    public partial class Chat : ResourceDictionary
    {
        private sealed class ChatMarker
        {
        }
    }
}
