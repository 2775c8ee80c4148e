namespace Telerik.Theming.Platform.Styles;

// The loaders that PdfViewer.xaml.cs's InitializeComponent calls; their bodies are the templates of the
// other pieces: the mobile selection menu (io in PdfViewer.2: the arrow shown on iOS, a horizontal toolbar),
// the desktop one (ip in PdfViewer.3: a vertical toolbar, padded on MacCatalyst), the page box
// (CurrentPageTemplate in Telerik.Recursive: CurrentPageNumber, the NavigateToPage entry style), the search
// toast (ir in PdfViewer.cs: PdfViewerSearchToastShadow) and the search bar (it in Telerik.Search:
// PdfViewerSearchContentViewShadow). The generated code declared root and parentValues in a piece that isn't
// here; TemplateScope declares them once for all ten.
public partial class PdfViewer
{
	private abstract class TemplateScope
	{
		internal object root;
		internal object[] parentValues;
	}

	private sealed class SelectionMenuMobileTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new io { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SelectionMenuDesktopTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new ip { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class NavigateToPageTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new CurrentPageTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SearchToastTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new ir { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SearchContentViewTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new it { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed partial class io : TemplateScope
	{
	}

	private sealed partial class ip : TemplateScope
	{
	}

	private sealed partial class ir : TemplateScope
	{
	}

	private sealed partial class it : TemplateScope
	{
	}

	private sealed partial class CurrentPageTemplate : TemplateScope
	{
	}
}
