// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadCollectionView and its item view, which the Telerik CollectionView theme's templates bind to
// (as the ancestor of a relative binding), and the attached text path of an item label.
// No page of the app uses these controls.

namespace Telerik.Maui.Controls
{
    /// <summary>A list of items, each shown in a RadCollectionViewItemView.</summary>
    public class RadCollectionView : View
    {
    }

    /// <summary>The view of one item of a RadCollectionView.</summary>
    public class RadCollectionViewItemView : ContentView
    {
    }

    /// <summary>The attached TextPath of a label: the path of the item's member the label shows.</summary>
    public static class LabelUtils
    {
        public static readonly BindableProperty TextPathProperty =
            BindableProperty.CreateAttached("TextPath", typeof(string), typeof(LabelUtils), null);

        public static string GetTextPath(BindableObject view) => (string)view.GetValue(TextPathProperty);

        public static void SetTextPath(BindableObject view, string value) => view.SetValue(TextPathProperty, value);
    }
}
