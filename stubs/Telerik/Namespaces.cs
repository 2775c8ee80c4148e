// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// The XAML namespace that the app's and the theme's XAML use, and the namespaces that app and
// theme files only import.

[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui")]
// The icon font TelerikFont (TreeView theme) is in the Telerik.Maui namespace of Telerik.Maui.Core.
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui", AssemblyName = "Telerik.Maui.Core")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Theming")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.DataGrid")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Scheduler")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.PdfViewer")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.SignaturePad")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.RichTextEditor")]

// A namespace exists in an assembly only through a type in it. The app and the theme import the
// following namespaces with `using` and take nothing from them, so each holds just this empty class.

namespace Telerik.Maui
{
    /// <summary>Imported by BusyIndicatorView.xaml.cs, PopupMessageView.xaml.cs and AssetsPage.IdCellTemplate.cs.</summary>
    public static class NamespaceAnchor { }
}

namespace Telerik.Maui.Controls.Primitives
{
    /// <summary>Imported by AssetsPage.IdCellTemplate.cs.</summary>
    public static class NamespaceAnchor { }
}

namespace Telerik.Maui.Controls.Editors
{
    /// <summary>Imported by UsersPage.xaml.cs.</summary>
    public static class NamespaceAnchor { }
}

namespace Telerik.Maui.Converters
{
    /// <summary>Imported by the theme's Telerik/Styles/Rating.xaml.cs.</summary>
    public static class NamespaceAnchor { }
}

namespace Telerik.Maui.Controls.Compatibility.Map.Handlers
{
    /// <summary>Imported by ReservationsPage.xaml.cs.</summary>
    public static class NamespaceAnchor { }
}
