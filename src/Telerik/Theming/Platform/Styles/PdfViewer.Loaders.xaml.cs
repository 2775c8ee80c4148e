namespace Telerik.Theming.Platform.Styles;

// The loaders that PdfViewer.xaml.cs's InitializeComponent calls; their bodies are the templates of the
// other pieces: the mobile selection menu (SelectionMenuMobileTemplate in PdfViewer.SelectionMenuMobile: the
// arrow shown on iOS, a horizontal toolbar), the desktop one (SelectionMenuDesktopTemplate in
// PdfViewer.SelectionMenuDesktop: a vertical toolbar, padded on MacCatalyst), the page box
// (CurrentPageTemplate in PdfViewer.NavigateToPage: CurrentPageNumber, the NavigateToPage entry style), the
// search toast (SearchToastTemplate in PdfViewer.SearchToast: PdfViewerSearchToastShadow) and the search bar
// (SearchContentViewTemplate in PdfViewer.SearchContentView: PdfViewerSearchContentViewShadow). The generated
// code declared root and parentValues in a piece that isn't here; TemplateScope declares them once for all ten.
public partial class PdfViewer
{
	private abstract class TemplateScope
	{
		internal object root;
		internal object[] parentValues;
	}

	private sealed class SelectionMenuMobileTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new SelectionMenuMobileTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SelectionMenuDesktopTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new SelectionMenuDesktopTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class NavigateToPageTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new CurrentPageTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SearchToastTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new SearchToastTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class SearchContentViewTemplateLoader : TemplateScope
	{
		internal object LoadDataTemplate() => new SearchContentViewTemplate { root = root, parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed partial class SelectionMenuMobileTemplate : TemplateScope
	{
	}

	private sealed partial class SelectionMenuDesktopTemplate : TemplateScope
	{
	}

	private sealed partial class SearchToastTemplate : TemplateScope
	{
	}

	private sealed partial class SearchContentViewTemplate : TemplateScope
	{
	}

	private sealed partial class CurrentPageTemplate : TemplateScope
	{
	}
}
