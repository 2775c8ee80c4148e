// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadNavigationView and its pane, header and items (theme: NavigationView.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>Content beside a pane of navigation items that can shrink to CompactPaneWidth.</summary>
    public class RadNavigationView : ContentView
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(RadNavigationView), null);

        public static readonly BindableProperty CompactPaneWidthProperty =
            BindableProperty.Create(nameof(CompactPaneWidth), typeof(double), typeof(RadNavigationView), 0d);

        public static readonly BindableProperty PaneStyleProperty =
            BindableProperty.Create(nameof(PaneStyle), typeof(Style), typeof(RadNavigationView), null);

        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create(nameof(HeaderStyle), typeof(Style), typeof(RadNavigationView), null);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double CompactPaneWidth
        {
            get => (double)GetValue(CompactPaneWidthProperty);
            set => SetValue(CompactPaneWidthProperty, value);
        }

        public Style PaneStyle
        {
            get => (Style)GetValue(PaneStyleProperty);
            set => SetValue(PaneStyleProperty, value);
        }

        public Style HeaderStyle
        {
            get => (Style)GetValue(HeaderStyleProperty);
            set => SetValue(HeaderStyleProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.NavigationView
{
    /// <summary>The pane of navigation items, between its header and footer.</summary>
    public class NavigationViewPane : RadBorderContentView
    {
        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(NavigationViewPane), 0d);

        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create(nameof(HeaderStyle), typeof(Style), typeof(NavigationViewPane), null);

        public static readonly BindableProperty FooterStyleProperty =
            BindableProperty.Create(nameof(FooterStyle), typeof(Style), typeof(NavigationViewPane), null);

        public double ItemSpacing
        {
            get => (double)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public Style HeaderStyle
        {
            get => (Style)GetValue(HeaderStyleProperty);
            set => SetValue(HeaderStyleProperty, value);
        }

        public Style FooterStyle
        {
            get => (Style)GetValue(FooterStyleProperty);
            set => SetValue(FooterStyleProperty, value);
        }
    }

    /// <summary>The header of the navigation pane.</summary>
    public class NavigationViewPaneHeader : RadBorderContentView
    {
    }

    /// <summary>The footer of the navigation pane.</summary>
    public class NavigationViewPaneFooter : RadBorderContentView
    {
    }

    /// <summary>The header above the content, with the button that opens and closes the pane.</summary>
    public class NavigationViewHeader : ContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(NavigationViewHeader), null);

        public static readonly BindableProperty HeaderButtonStyleProperty =
            BindableProperty.Create(nameof(HeaderButtonStyle), typeof(Style), typeof(NavigationViewHeader), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Style HeaderButtonStyle
        {
            get => (Style)GetValue(HeaderButtonStyleProperty);
            set => SetValue(HeaderButtonStyleProperty, value);
        }
    }

    /// <summary>The button that opens and closes the navigation pane.</summary>
    public class NavigationViewToggleButton : RadButton
    {
        public static readonly BindableProperty HorizontalContentAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalContentAlignment), typeof(TextAlignment), typeof(NavigationViewToggleButton), TextAlignment.Center);

        public static readonly BindableProperty VerticalContentAlignmentProperty =
            BindableProperty.Create(nameof(VerticalContentAlignment), typeof(TextAlignment), typeof(NavigationViewToggleButton), TextAlignment.Center);

        public TextAlignment HorizontalContentAlignment
        {
            get => (TextAlignment)GetValue(HorizontalContentAlignmentProperty);
            set => SetValue(HorizontalContentAlignmentProperty, value);
        }

        public TextAlignment VerticalContentAlignment
        {
            get => (TextAlignment)GetValue(VerticalContentAlignmentProperty);
            set => SetValue(VerticalContentAlignmentProperty, value);
        }
    }

    /// <summary>One navigation item: its image and text.</summary>
    public class NavigationViewItemView : RadBorderContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(NavigationViewItemView), null);

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(NavigationViewItemView), 0d);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }
    }
}
