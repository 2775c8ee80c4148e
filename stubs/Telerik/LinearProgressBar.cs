// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadLinearProgressBar (theme: Telerik and Platform LinearProgressBar.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A MAUI ProgressBar (Progress comes from ProgressBar) drawn as a filled track, optionally in
    /// segments, with its value as text (TextColor on the track, AlternateTextColor on the fill).
    /// </summary>
    public class RadLinearProgressBar : ProgressBar
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadLinearProgressBar), null);

        public static readonly BindableProperty AlternateTextColorProperty =
            BindableProperty.Create(nameof(AlternateTextColor), typeof(Color), typeof(RadLinearProgressBar), null);

        public static readonly BindableProperty TrackFillProperty =
            BindableProperty.Create(nameof(TrackFill), typeof(Brush), typeof(RadLinearProgressBar), null);

        public static readonly BindableProperty ProgressFillProperty =
            BindableProperty.Create(nameof(ProgressFill), typeof(Brush), typeof(RadLinearProgressBar), null);

        public static readonly BindableProperty SegmentSeparatorFillProperty =
            BindableProperty.Create(nameof(SegmentSeparatorFill), typeof(Brush), typeof(RadLinearProgressBar), null);

        public static readonly BindableProperty SegmentSeparatorThicknessProperty =
            BindableProperty.Create(nameof(SegmentSeparatorThickness), typeof(double), typeof(RadLinearProgressBar), 0d);

        public static readonly BindableProperty TrackCornerRadiusProperty =
            BindableProperty.Create(nameof(TrackCornerRadius), typeof(Thickness), typeof(RadLinearProgressBar), new Thickness(0));

        public static readonly BindableProperty ProgressCornerRadiusProperty =
            BindableProperty.Create(nameof(ProgressCornerRadius), typeof(Thickness), typeof(RadLinearProgressBar), new Thickness(0));

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color AlternateTextColor
        {
            get => (Color)GetValue(AlternateTextColorProperty);
            set => SetValue(AlternateTextColorProperty, value);
        }

        public Brush TrackFill
        {
            get => (Brush)GetValue(TrackFillProperty);
            set => SetValue(TrackFillProperty, value);
        }

        public Brush ProgressFill
        {
            get => (Brush)GetValue(ProgressFillProperty);
            set => SetValue(ProgressFillProperty, value);
        }

        public Brush SegmentSeparatorFill
        {
            get => (Brush)GetValue(SegmentSeparatorFillProperty);
            set => SetValue(SegmentSeparatorFillProperty, value);
        }

        public double SegmentSeparatorThickness
        {
            get => (double)GetValue(SegmentSeparatorThicknessProperty);
            set => SetValue(SegmentSeparatorThicknessProperty, value);
        }

        public Thickness TrackCornerRadius
        {
            get => (Thickness)GetValue(TrackCornerRadiusProperty);
            set => SetValue(TrackCornerRadiusProperty, value);
        }

        public Thickness ProgressCornerRadius
        {
            get => (Thickness)GetValue(ProgressCornerRadiusProperty);
            set => SetValue(ProgressCornerRadiusProperty, value);
        }
    }
}
