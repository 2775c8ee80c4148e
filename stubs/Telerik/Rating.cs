// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadShapeRating (theme: Telerik and Platform Rating.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A row of shapes (stars) for a rating; the selected ones use the Selected* fill and stroke.</summary>
    public class RadShapeRating : View
    {
        public static readonly BindableProperty ItemFillProperty =
            BindableProperty.Create(nameof(ItemFill), typeof(Brush), typeof(RadShapeRating), null);

        public static readonly BindableProperty ItemStrokeProperty =
            BindableProperty.Create(nameof(ItemStroke), typeof(Brush), typeof(RadShapeRating), null);

        public static readonly BindableProperty ItemStrokeThicknessProperty =
            BindableProperty.Create(nameof(ItemStrokeThickness), typeof(double), typeof(RadShapeRating), 0d);

        public static readonly BindableProperty SelectedItemFillProperty =
            BindableProperty.Create(nameof(SelectedItemFill), typeof(Brush), typeof(RadShapeRating), null);

        public static readonly BindableProperty SelectedItemStrokeProperty =
            BindableProperty.Create(nameof(SelectedItemStroke), typeof(Brush), typeof(RadShapeRating), null);

        public static readonly BindableProperty SelectedItemStrokeThicknessProperty =
            BindableProperty.Create(nameof(SelectedItemStrokeThickness), typeof(double), typeof(RadShapeRating), 0d);

        public Brush ItemFill
        {
            get => (Brush)GetValue(ItemFillProperty);
            set => SetValue(ItemFillProperty, value);
        }

        public Brush ItemStroke
        {
            get => (Brush)GetValue(ItemStrokeProperty);
            set => SetValue(ItemStrokeProperty, value);
        }

        public double ItemStrokeThickness
        {
            get => (double)GetValue(ItemStrokeThicknessProperty);
            set => SetValue(ItemStrokeThicknessProperty, value);
        }

        public Brush SelectedItemFill
        {
            get => (Brush)GetValue(SelectedItemFillProperty);
            set => SetValue(SelectedItemFillProperty, value);
        }

        public Brush SelectedItemStroke
        {
            get => (Brush)GetValue(SelectedItemStrokeProperty);
            set => SetValue(SelectedItemStrokeProperty, value);
        }

        public double SelectedItemStrokeThickness
        {
            get => (double)GetValue(SelectedItemStrokeThicknessProperty);
            set => SetValue(SelectedItemStrokeThicknessProperty, value);
        }
    }
}
