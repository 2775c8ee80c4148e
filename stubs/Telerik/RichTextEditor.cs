// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadRichTextEditor and its HTML source.

using Telerik.Maui.Controls.RichTextEditor;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// An HTML editor. Keeps the HTML given through Source and returns it from GetHtmlAsync.
    /// </summary>
    public class RadRichTextEditor : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(RichTextSource), typeof(RadRichTextEditor), null);

        public static readonly BindableProperty IsReadOnlyProperty =
            BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(RadRichTextEditor), false);

        public RichTextSource Source
        {
            get => (RichTextSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <summary>The document as HTML ("" when there is none).</summary>
        public Task<string> GetHtmlAsync()
        {
            return Task.FromResult(Source?.ToString() ?? string.Empty);
        }
    }
}

namespace Telerik.Maui.Controls.RichTextEditor
{
    /// <summary>The content loaded into a RadRichTextEditor; ToString gives its HTML.</summary>
    public class RichTextSource
    {
        readonly string _html;

        protected RichTextSource(string html)
        {
            _html = html;
        }

        public static RichTextSource FromString(string html)
        {
            return new RichTextSource(html ?? string.Empty);
        }

        public override string ToString()
        {
            return _html;
        }
    }
}
