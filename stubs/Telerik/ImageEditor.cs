// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// The views of RadImageEditor's toolbar that the Telerik and Platform ImageEditor themes style, and the content
// views of its crop, resize and filter options.
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A templated view whose look comes from its ControlTemplate.</summary>
    public class RadCompositeContentView : TemplatedView
    {
    }

    /// <summary>The toolbar of a RadImageEditor.</summary>
    public class RadImageEditorToolbar : RadToolbar
    {
    }

    /// <summary>The toolbar button that opens the crop options.</summary>
    public class ImageEditorCropOptionsToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The toolbar button that opens the resize options.</summary>
    public class ImageEditorResizeOptionsToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The toolbar button that opens the filter options.</summary>
    public class ImageEditorFilterOptionsToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>The toolbar button of the zoom levels.</summary>
    public class ImageEditorZoomToolbarItemView : SplitButtonToolbarItemView
    {
    }

    /// <summary>The panel of an option (crop, resize, filter): a header, captions and Apply/Cancel buttons.</summary>
    public class ImageEditorOptionsToolbarItemViewContent : RadCompositeContentView
    {
        public static readonly BindableProperty HeaderLabelStyleProperty =
            BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(ImageEditorOptionsToolbarItemViewContent), null);

        public static readonly BindableProperty CaptionLabelStyleProperty =
            BindableProperty.Create(nameof(CaptionLabelStyle), typeof(Style), typeof(ImageEditorOptionsToolbarItemViewContent), null);

        public static readonly BindableProperty ApplyButtonStyleProperty =
            BindableProperty.Create(nameof(ApplyButtonStyle), typeof(Style), typeof(ImageEditorOptionsToolbarItemViewContent), null);

        public static readonly BindableProperty CancelButtonStyleProperty =
            BindableProperty.Create(nameof(CancelButtonStyle), typeof(Style), typeof(ImageEditorOptionsToolbarItemViewContent), null);

        public Style HeaderLabelStyle
        {
            get => (Style)GetValue(HeaderLabelStyleProperty);
            set => SetValue(HeaderLabelStyleProperty, value);
        }

        public Style CaptionLabelStyle
        {
            get => (Style)GetValue(CaptionLabelStyleProperty);
            set => SetValue(CaptionLabelStyleProperty, value);
        }

        public Style ApplyButtonStyle
        {
            get => (Style)GetValue(ApplyButtonStyleProperty);
            set => SetValue(ApplyButtonStyleProperty, value);
        }

        public Style CancelButtonStyle
        {
            get => (Style)GetValue(CancelButtonStyleProperty);
            set => SetValue(CancelButtonStyleProperty, value);
        }
    }

    /// <summary>The crop options panel.</summary>
    public class ImageEditorCropOptionsToolbarItemViewContent : ImageEditorOptionsToolbarItemViewContent
    {
    }

    /// <summary>The resize options panel.</summary>
    public class ImageEditorResizeOptionsToolbarItemViewContent : ImageEditorOptionsToolbarItemViewContent
    {
    }

    /// <summary>The filter options panel.</summary>
    public class ImageEditorFilterOptionsToolbarItemViewContent : ImageEditorOptionsToolbarItemViewContent
    {
    }
}

namespace Telerik.Maui.Controls.ImageEditor
{
    /// <summary>How the resize panel reads its values: in pixels or in percents of the image.</summary>
    public enum ResizeType
    {
        Pixels,
        Percents
    }
}
