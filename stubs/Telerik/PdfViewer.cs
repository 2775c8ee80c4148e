// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadPdfViewer, the document it is given, and the parts of its search and selection menu that the
// theme styles (PdfViewer.xaml, the Platform PdfViewer pieces).

using Telerik.Maui.Controls.PdfViewer;

namespace Telerik.Maui.Controls
{
    /// <summary>Shows a PDF document; keeps the DocumentSource it is given in Source.</summary>
    public class RadPdfViewer : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(DocumentSource), typeof(RadPdfViewer), null);

        public DocumentSource Source
        {
            get => (DocumentSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.PdfViewer
{
    /// <summary>
    /// Where a PDF document comes from. A string converts to a source for that address or file
    /// path; ToString gives it back.
    /// </summary>
    public class DocumentSource
    {
        readonly string _location;

        protected DocumentSource(string location)
        {
            _location = location;
        }

        public static implicit operator DocumentSource(string location)
        {
            return location == null ? null : new DocumentSource(location);
        }

        public override string ToString()
        {
            return _location;
        }
    }

    /// <summary>
    /// The search bar of a RadPdfViewer: an entry, a label with the results, buttons and a busy
    /// indicator.
    /// </summary>
    public class PdfViewerSearchContentView : ContentView
    {
        public static readonly BindableProperty SearchEntryToolbarItemStyleProperty =
            BindableProperty.Create(nameof(SearchEntryToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public static readonly BindableProperty SearchResultsLabelToolbarItemStyleProperty =
            BindableProperty.Create(nameof(SearchResultsLabelToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public static readonly BindableProperty CloseButtonToolbarItemStyleProperty =
            BindableProperty.Create(nameof(CloseButtonToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public static readonly BindableProperty PreviousSearchResultToolbarItemStyleProperty =
            BindableProperty.Create(nameof(PreviousSearchResultToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public static readonly BindableProperty NextSearchResultToolbarItemStyleProperty =
            BindableProperty.Create(nameof(NextSearchResultToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public static readonly BindableProperty BusyIndicatorToolbarItemStyleProperty =
            BindableProperty.Create(nameof(BusyIndicatorToolbarItemStyle), typeof(Style), typeof(PdfViewerSearchContentView), null);

        public Style SearchEntryToolbarItemStyle
        {
            get => (Style)GetValue(SearchEntryToolbarItemStyleProperty);
            set => SetValue(SearchEntryToolbarItemStyleProperty, value);
        }

        public Style SearchResultsLabelToolbarItemStyle
        {
            get => (Style)GetValue(SearchResultsLabelToolbarItemStyleProperty);
            set => SetValue(SearchResultsLabelToolbarItemStyleProperty, value);
        }

        public Style CloseButtonToolbarItemStyle
        {
            get => (Style)GetValue(CloseButtonToolbarItemStyleProperty);
            set => SetValue(CloseButtonToolbarItemStyleProperty, value);
        }

        public Style PreviousSearchResultToolbarItemStyle
        {
            get => (Style)GetValue(PreviousSearchResultToolbarItemStyleProperty);
            set => SetValue(PreviousSearchResultToolbarItemStyleProperty, value);
        }

        public Style NextSearchResultToolbarItemStyle
        {
            get => (Style)GetValue(NextSearchResultToolbarItemStyleProperty);
            set => SetValue(NextSearchResultToolbarItemStyleProperty, value);
        }

        public Style BusyIndicatorToolbarItemStyle
        {
            get => (Style)GetValue(BusyIndicatorToolbarItemStyleProperty);
            set => SetValue(BusyIndicatorToolbarItemStyleProperty, value);
        }
    }

    /// <summary>Which side of the selection menu its arrow is on.</summary>
    public enum PdfViewerSelectionMenuArrowPosition
    {
        Up,
        Down,
    }

    /// <summary>A button of the selection menu.</summary>
    public class PdfViewerSelectionMenuButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The entry of the search bar.</summary>
    public class PdfViewerSearchEntryToolbarItemView : EntryToolbarItemView
    {
    }

    /// <summary>The button that goes to the previous search result.</summary>
    public class PdfViewerNavigateToPreviousSearchResultToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The button that goes to the next search result.</summary>
    public class PdfViewerNavigateToNextSearchResultToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The busy indicator of the search bar, shown while a search runs.</summary>
    public class PdfViewerSearchBusyIndicatorToolbarItemView : ContentView
    {
        public static readonly BindableProperty BusyIndicatorStyleProperty =
            BindableProperty.Create(nameof(BusyIndicatorStyle), typeof(Style), typeof(PdfViewerSearchBusyIndicatorToolbarItemView), null);

        public Style BusyIndicatorStyle
        {
            get => (Style)GetValue(BusyIndicatorStyleProperty);
            set => SetValue(BusyIndicatorStyleProperty, value);
        }
    }

    /// <summary>The short message shown over the document about a search.</summary>
    public class PdfViewerSearchToast : View
    {
        public static readonly BindableProperty FillProperty =
            BindableProperty.Create(nameof(Fill), typeof(Brush), typeof(PdfViewerSearchToast), null);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(PdfViewerSearchToast), null);

        public Brush Fill
        {
            get => (Brush)GetValue(FillProperty);
            set => SetValue(FillProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }

    /// <summary>How search results are marked on the page: the current one and the others.</summary>
    public class PdfViewerSearchSettings : BindableObject
    {
        public static readonly BindableProperty MainSearchResultFillProperty =
            BindableProperty.Create(nameof(MainSearchResultFill), typeof(Brush), typeof(PdfViewerSearchSettings), null);

        public static readonly BindableProperty SearchResultsFillProperty =
            BindableProperty.Create(nameof(SearchResultsFill), typeof(Brush), typeof(PdfViewerSearchSettings), null);

        public Brush MainSearchResultFill
        {
            get => (Brush)GetValue(MainSearchResultFillProperty);
            set => SetValue(MainSearchResultFillProperty, value);
        }

        public Brush SearchResultsFill
        {
            get => (Brush)GetValue(SearchResultsFillProperty);
            set => SetValue(SearchResultsFillProperty, value);
        }
    }
}
