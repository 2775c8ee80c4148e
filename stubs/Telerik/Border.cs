// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadBorder and RadBorderContentView: content views drawn inside a border (theme: GridSplitter,
// NavigationView, TreeView, BadgeView and Calendar styles).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// Content (and Padding) inside a border: BorderColor or BorderBrush, BorderThickness per
    /// side and CornerRadius per corner (as a Thickness: left-top, top-right, right-bottom, bottom-left).
    /// </summary>
    public class RadBorder : ContentView
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadBorder), null);

        public static readonly BindableProperty BorderBrushProperty =
            BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadBorder), null);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadBorder), new Thickness(0));

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadBorder), new Thickness(0));

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Brush BorderBrush
        {
            get => (Brush)GetValue(BorderBrushProperty);
            set => SetValue(BorderBrushProperty, value);
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Thickness CornerRadius
        {
            get => (Thickness)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    /// <summary>
    /// A content view whose template draws a border (BorderColor or BorderBrush, BorderThickness,
    /// CornerRadius) around its content, with ContentPadding between the border and the content.
    /// </summary>
    public class RadBorderContentView : ContentView
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadBorderContentView), null);

        public static readonly BindableProperty BorderBrushProperty =
            BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadBorderContentView), null);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadBorderContentView), new Thickness(0));

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadBorderContentView), new Thickness(0));

        public static readonly BindableProperty ContentPaddingProperty =
            BindableProperty.Create(nameof(ContentPadding), typeof(Thickness), typeof(RadBorderContentView), new Thickness(0));

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Brush BorderBrush
        {
            get => (Brush)GetValue(BorderBrushProperty);
            set => SetValue(BorderBrushProperty, value);
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public Thickness CornerRadius
        {
            get => (Thickness)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Thickness ContentPadding
        {
            get => (Thickness)GetValue(ContentPaddingProperty);
            set => SetValue(ContentPaddingProperty, value);
        }
    }

    /// <summary>A view drawn by its ControlTemplate (ControlTemplate comes from TemplatedView).</summary>
    public class RadCompositeContentView : TemplatedView
    {
    }
}
