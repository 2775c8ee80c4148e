// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Buttons: RadButton, RadTemplatedButton, RadToggleButton (theme: Buttons.xaml, SlideView.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A MAUI Button (Text, TextColor, BorderColor, CornerRadius, Padding, Command... come from
    /// Button) whose border thickness is given per side.
    /// </summary>
    public class RadButton : Button
    {
        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadButton), new Thickness(0));

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }
    }

    /// <summary>A button whose look is its content (any view) inside a border.</summary>
    public class RadTemplatedButton : ContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadTemplatedButton), null);

        public static readonly BindableProperty BorderBrushProperty =
            BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadTemplatedButton), null);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(RadTemplatedButton), new Thickness(0));

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadTemplatedButton), new Thickness(0));

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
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

    /// <summary>A templated button that stays pressed (toggled) until pressed again.</summary>
    public class RadToggleButton : RadTemplatedButton
    {
    }

    /// <summary>
    /// Attached property of the slide view's navigation buttons: whether a button shows (it sets the
    /// button's IsVisible). The theme binds it to the navigation-buttons setting of the slide view
    /// or its indicator.
    /// </summary>
    public static class ButtonUtils
    {
        public static readonly BindableProperty VisibilityProperty =
            BindableProperty.CreateAttached("Visibility", typeof(bool), typeof(ButtonUtils), true,
                propertyChanged: (b, o, n) => { if (b is VisualElement view) view.IsVisible = (bool)n; });

        public static bool GetVisibility(BindableObject view)
        {
            return (bool)view.GetValue(VisibilityProperty);
        }

        public static void SetVisibility(BindableObject view, bool value)
        {
            view.SetValue(VisibilityProperty, value);
        }
    }
}
