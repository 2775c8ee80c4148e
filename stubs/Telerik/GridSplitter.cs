// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadGridSplitter (theme: Telerik and Platform GridSplitter.xaml).
// No page of the app uses these controls: they are what the theme's styles target, and they keep
// the values the styles set.

namespace Telerik.Maui.Controls
{
    /// <summary>A bar between grid rows or columns, dragged to resize them; GripperColor colours its grip.</summary>
    public class RadGridSplitter : RadBorderContentView
    {
        public static readonly BindableProperty GripperColorProperty =
            BindableProperty.Create(nameof(GripperColor), typeof(Color), typeof(RadGridSplitter), null);

        public Color GripperColor
        {
            get => (Color)GetValue(GripperColorProperty);
            set => SetValue(GripperColorProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.GridSplitter
{
    /// <summary>The grip drawn in the middle of a RadGridSplitter.</summary>
    public class GridSplitterGripperView : View
    {
    }
}
