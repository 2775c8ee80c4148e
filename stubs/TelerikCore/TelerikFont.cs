// Stand-in for Telerik UI for .NET MAUI (assembly Telerik.Maui.Core), written from the theme's calls
// (not from the vendor's code): the icon font that NavigationView.xaml, the TreeView dictionary,
// Platform SlideView.xaml and Telerik SlideView's generated code take as {x:Static TelerikFont.…}, and
// the Platform PdfViewer search bar (PdfViewer.SearchContentView.cs) takes in code
// (the telerik XAML namespace maps to it through an XmlnsDefinition in stubs/Telerik/Namespaces.cs).

namespace Telerik.Maui
{
    /// <summary>
    /// The icon font of the controls: its family name and the text of each icon used. The app
    /// registers the font under the name "TelerikFont" (MauiProgram.TelerikVariant.cs), and theme pieces name the
    /// family either as TelerikFont.Name or as "TelerikFont". The font file is not here, so each icon
    /// is the plain Unicode character of the same shape, which any font can show.
    /// </summary>
    public static class TelerikFont
    {
        public const string Name = "TelerikFont";

        /// <summary>Three bars: opens a menu or pane.</summary>
        public const string IconMenu = "\u2630";

        /// <summary>No icon (a leaf tree item's expand button).</summary>
        public const string IconEmpty = "";

        public const string IconLeftDir = "\u25C2";

        public const string IconRightDir = "\u25B8";

        public const string IconUpDir = "\u25B4";

        public const string IconDownDir = "\u25BE";

        public const string IconLeftArrow = "\u2190";

        public const string IconRightArrow = "\u2192";

        public const string IconUpArrow = "\u2191";

        public const string IconDownArrow = "\u2193";

        /// <summary>A cross: closes a view.</summary>
        public const string IconCross = "\u2715";
    }
}
