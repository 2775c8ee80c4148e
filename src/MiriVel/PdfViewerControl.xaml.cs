/*
 * Wraps a Telerik RadPdfViewer in a ContentView and forwards each non-null value of its bindable
 * DocumentSource property to the inner viewer's Source.
 */
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.PdfViewer;

namespace MIRIVEL;

public partial class PdfViewerControl : ContentView
{
    public static readonly BindableProperty DocumentSourceProperty =
        BindableProperty.Create(
            nameof(DocumentSource),
            typeof(DocumentSource),
            typeof(PdfViewerControl),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: OnDocumentSourceChanged);

    /// <summary>
    /// Exposes the inner viewer so callers can reach its own settings.
    /// </summary>
    public RadPdfViewer Viewer => pdfViewer;

    public DocumentSource DocumentSource
    {
        get => (DocumentSource)GetValue(DocumentSourceProperty);
        set => SetValue(DocumentSourceProperty, value);
    }

    public PdfViewerControl()
    {
        InitializeComponent();
    }
    
    private static void OnDocumentSourceChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // A null value is ignored, so clearing the property leaves the viewer showing the previous
        // document.
        if (bindable is PdfViewerControl control && newValue is DocumentSource src)
        {
            control.pdfViewer.Source = src;
        }
    }
}
