/*
 * Adds a private nested class, Scope, to the partial RichTextEditor resource dictionary; Scope
 * holds no state and has only an empty constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;

using System.Timers;
using Telerik.Maui.Controls.Compatibility;


namespace Telerik.Theming.Platform.Styles
{
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\RichTextEditor.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RichTextEditor : ResourceDictionary
    {
        /// <summary>
        /// Private and sealed, so only RichTextEditor can use it and nothing can derive from it.
        /// </summary>
        private sealed class Scope
        {
            /// <summary>
            /// Does no work beyond creating the object.
            /// </summary>
            public Scope()
            {
            }
        }
    }
}
