// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSlideView and its indicator (theme: Platform SlideView.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// Shows one item at a time, with buttons to the previous and next item and an indicator of the
    /// position.
    /// </summary>
    public class RadSlideView : ContentView
    {
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(ItemsLayoutOrientation), typeof(RadSlideView), ItemsLayoutOrientation.Horizontal);

        public static readonly BindableProperty IndicatorStyleProperty =
            BindableProperty.Create(nameof(IndicatorStyle), typeof(Style), typeof(RadSlideView), null);

        public static readonly BindableProperty NavigateToPreviousItemButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToPreviousItemButtonStyle), typeof(Style), typeof(RadSlideView), null);

        public static readonly BindableProperty NavigateToNextItemButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToNextItemButtonStyle), typeof(Style), typeof(RadSlideView), null);

        public ItemsLayoutOrientation Orientation
        {
            get => (ItemsLayoutOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public Style IndicatorStyle
        {
            get => (Style)GetValue(IndicatorStyleProperty);
            set => SetValue(IndicatorStyleProperty, value);
        }

        public Style NavigateToPreviousItemButtonStyle
        {
            get => (Style)GetValue(NavigateToPreviousItemButtonStyleProperty);
            set => SetValue(NavigateToPreviousItemButtonStyleProperty, value);
        }

        public Style NavigateToNextItemButtonStyle
        {
            get => (Style)GetValue(NavigateToNextItemButtonStyleProperty);
            set => SetValue(NavigateToNextItemButtonStyleProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.SlideView
{
    /// <summary>The row (or column) of dots that shows which item of a RadSlideView is current.</summary>
    public class SlideViewIndicator : ContentView
    {
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(ItemsLayoutOrientation), typeof(SlideViewIndicator), ItemsLayoutOrientation.Horizontal);

        public static readonly BindableProperty NavigateToPreviousItemButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToPreviousItemButtonStyle), typeof(Style), typeof(SlideViewIndicator), null);

        public static readonly BindableProperty NavigateToNextItemButtonStyleProperty =
            BindableProperty.Create(nameof(NavigateToNextItemButtonStyle), typeof(Style), typeof(SlideViewIndicator), null);

        public ItemsLayoutOrientation Orientation
        {
            get => (ItemsLayoutOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public Style NavigateToPreviousItemButtonStyle
        {
            get => (Style)GetValue(NavigateToPreviousItemButtonStyleProperty);
            set => SetValue(NavigateToPreviousItemButtonStyleProperty, value);
        }

        public Style NavigateToNextItemButtonStyle
        {
            get => (Style)GetValue(NavigateToNextItemButtonStyleProperty);
            set => SetValue(NavigateToNextItemButtonStyleProperty, value);
        }
    }

    /// <summary>One dot of a SlideViewIndicator.</summary>
    public class SlideViewIndicatorItem : TemplatedView
    {
    }

    /// <summary>The part of a RadSlideView's template that holds the indicator.</summary>
    public class SlideViewIndicatorContent : ContentView
    {
    }
}
