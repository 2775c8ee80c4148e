// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadSegmentedControl (theme: SegmentedControl.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A row of segments of which one is selected.</summary>
    public class RadSegmentedControl : View
    {
        public static readonly BindableProperty SegmentTextColorProperty =
            BindableProperty.Create(nameof(SegmentTextColor), typeof(Color), typeof(RadSegmentedControl), null);

        public static readonly BindableProperty SelectedSegmentTextColorProperty =
            BindableProperty.Create(nameof(SelectedSegmentTextColor), typeof(Color), typeof(RadSegmentedControl), null);

        public static readonly BindableProperty DisabledSegmentTextColorProperty =
            BindableProperty.Create(nameof(DisabledSegmentTextColor), typeof(Color), typeof(RadSegmentedControl), null);

        public static readonly BindableProperty SegmentBackgroundColorProperty =
            BindableProperty.Create(nameof(SegmentBackgroundColor), typeof(Color), typeof(RadSegmentedControl), null);

        public static readonly BindableProperty SelectedSegmentBackgroundColorProperty =
            BindableProperty.Create(nameof(SelectedSegmentBackgroundColor), typeof(Color), typeof(RadSegmentedControl), null);

        public Color SegmentTextColor
        {
            get => (Color)GetValue(SegmentTextColorProperty);
            set => SetValue(SegmentTextColorProperty, value);
        }

        public Color SelectedSegmentTextColor
        {
            get => (Color)GetValue(SelectedSegmentTextColorProperty);
            set => SetValue(SelectedSegmentTextColorProperty, value);
        }

        public Color DisabledSegmentTextColor
        {
            get => (Color)GetValue(DisabledSegmentTextColorProperty);
            set => SetValue(DisabledSegmentTextColorProperty, value);
        }

        public Color SegmentBackgroundColor
        {
            get => (Color)GetValue(SegmentBackgroundColorProperty);
            set => SetValue(SegmentBackgroundColorProperty, value);
        }

        public Color SelectedSegmentBackgroundColor
        {
            get => (Color)GetValue(SelectedSegmentBackgroundColorProperty);
            set => SetValue(SelectedSegmentBackgroundColorProperty, value);
        }
    }
}
