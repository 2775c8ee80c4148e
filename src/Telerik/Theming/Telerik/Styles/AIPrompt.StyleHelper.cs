/*
 * Declares a private nested helper type inside the AIPrompt resource dictionary; the helper holds
 * no state and does nothing beyond being constructed.
 */
namespace Telerik.Theming.Telerik.Styles
{
    using global::Telerik.Maui.Controls;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Shapes;
    using Microsoft.Maui.Graphics;
    using Color = Microsoft.Maui.Graphics.Color;
    using ColumnDefinitionCollection = Microsoft.Maui.Controls.ColumnDefinitionCollection;
    using Grid = Microsoft.Maui.Controls.Grid;
    using Point = Microsoft.Maui.Graphics.Point;
    using RowDefinitionCollection = Microsoft.Maui.Controls.RowDefinitionCollection;
    using Shadow = Microsoft.Maui.Controls.Shadow;
    using Size = Microsoft.Maui.Graphics.Size;
    using Thickness = Microsoft.Maui.Thickness;
    using Insets = Microsoft.Maui.Thickness;
    
    
    public partial class AIPrompt : ResourceDictionary
    {
        /// <summary>
        /// Being private, StyleHelper is reachable only from code within AIPrompt, and being
        /// sealed, it cannot be derived from.
        /// </summary>
        private sealed class StyleHelper {
            /// <summary>
            /// Takes no arguments and sets nothing, so every instance is identical.
            /// </summary>
            public StyleHelper() {
            }
        }
    }
}
