// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadBadgeView and its badge (theme: Telerik BadgeView.InitializeComponent.cs, Platform BadgeView.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>Content with a small badge (a count or a dot) drawn at a corner.</summary>
    public class RadBadgeView : ContentView
    {
        public static readonly BindableProperty BadgeTextColorProperty =
            BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(RadBadgeView), null);

        public static readonly BindableProperty BadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(RadBadgeView), null);

        public static readonly BindableProperty BadgeBorderColorProperty =
            BindableProperty.Create(nameof(BadgeBorderColor), typeof(Color), typeof(RadBadgeView), null);

        public static readonly BindableProperty BadgeBorderThicknessProperty =
            BindableProperty.Create(nameof(BadgeBorderThickness), typeof(Thickness), typeof(RadBadgeView), new Thickness(0));

        public static readonly BindableProperty BadgeCornerRadiusProperty =
            BindableProperty.Create(nameof(BadgeCornerRadius), typeof(Thickness), typeof(RadBadgeView), new Thickness(0));

        public static readonly BindableProperty BadgeMinimumWidthProperty =
            BindableProperty.Create(nameof(BadgeMinimumWidth), typeof(double), typeof(RadBadgeView), 0d);

        public static readonly BindableProperty BadgeMinimumHeightProperty =
            BindableProperty.Create(nameof(BadgeMinimumHeight), typeof(double), typeof(RadBadgeView), 0d);

        public Color BadgeTextColor
        {
            get => (Color)GetValue(BadgeTextColorProperty);
            set => SetValue(BadgeTextColorProperty, value);
        }

        public Color BadgeBackgroundColor
        {
            get => (Color)GetValue(BadgeBackgroundColorProperty);
            set => SetValue(BadgeBackgroundColorProperty, value);
        }

        public Color BadgeBorderColor
        {
            get => (Color)GetValue(BadgeBorderColorProperty);
            set => SetValue(BadgeBorderColorProperty, value);
        }

        public Thickness BadgeBorderThickness
        {
            get => (Thickness)GetValue(BadgeBorderThicknessProperty);
            set => SetValue(BadgeBorderThicknessProperty, value);
        }

        public Thickness BadgeCornerRadius
        {
            get => (Thickness)GetValue(BadgeCornerRadiusProperty);
            set => SetValue(BadgeCornerRadiusProperty, value);
        }

        public double BadgeMinimumWidth
        {
            get => (double)GetValue(BadgeMinimumWidthProperty);
            set => SetValue(BadgeMinimumWidthProperty, value);
        }

        public double BadgeMinimumHeight
        {
            get => (double)GetValue(BadgeMinimumHeightProperty);
            set => SetValue(BadgeMinimumHeightProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.BadgeView
{
    /// <summary>The badge of a RadBadgeView; its control template draws it.</summary>
    public class Badge : TemplatedView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(Badge), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}
