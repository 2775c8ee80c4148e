// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSlideView, its content and its indicator (themes: Platform SlideView.xaml, Telerik SlideView).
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

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.IEnumerable), typeof(SlideViewIndicator), null);

        public static readonly BindableProperty CurrentIndexProperty =
            BindableProperty.Create(nameof(CurrentIndex), typeof(int), typeof(SlideViewIndicator), 0);

        public static readonly BindableProperty HasLoopingProperty =
            BindableProperty.Create(nameof(HasLooping), typeof(bool), typeof(SlideViewIndicator), false);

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

        public System.Collections.IEnumerable ItemsSource
        {
            get => (System.Collections.IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int CurrentIndex
        {
            get => (int)GetValue(CurrentIndexProperty);
            set => SetValue(CurrentIndexProperty, value);
        }

        public bool HasLooping
        {
            get => (bool)GetValue(HasLoopingProperty);
            set => SetValue(HasLoopingProperty, value);
        }
    }

    /// <summary>The part of a RadSlideView's template that shows the items (theme: Telerik SlideView).</summary>
    public class SlideViewContent : ContentView
    {
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(System.Collections.IEnumerable), typeof(SlideViewContent), null);

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(ItemsLayoutOrientation), typeof(SlideViewContent), ItemsLayoutOrientation.Horizontal);

        public static readonly BindableProperty SpacingProperty =
            BindableProperty.Create(nameof(Spacing), typeof(double), typeof(SlideViewContent), 0d);

        public static readonly BindableProperty HasLoopingProperty =
            BindableProperty.Create(nameof(HasLooping), typeof(bool), typeof(SlideViewContent), false);

        public System.Collections.IEnumerable Items
        {
            get => (System.Collections.IEnumerable)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public ItemsLayoutOrientation Orientation
        {
            get => (ItemsLayoutOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public double Spacing
        {
            get => (double)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }

        public bool HasLooping
        {
            get => (bool)GetValue(HasLoopingProperty);
            set => SetValue(HasLoopingProperty, value);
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
