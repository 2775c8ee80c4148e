/*
 * Adds a private sealed nested partial type with an empty public constructor to the RichTextEditor
 * resource dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles
{
    public partial class RichTextEditor : ResourceDictionary
    {
        private sealed partial class jj
        {
            /// <summary>
            /// The constructor body is empty, so it adds no setup of its own.
            /// </summary>
            public jj()
            {
            }
        }
    }
}
