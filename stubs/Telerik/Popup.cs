// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadPopup: a popup attached to a view, opened and closed through IsOpen.

namespace Telerik.Maui.Controls
{
    public enum PlacementMode
    {
        Bottom,
        Right,
        Left,
        Top,
        Center,
        Relative
    }

    /// <summary>
    /// A popup holding one view (Content). The app attaches it to a host view with the attached
    /// property RadPopup.Popup and opens or closes it with IsOpen.
    /// <para>
    /// Tree: the popup is a logical child of its host and its Content a logical child of the
    /// popup, so Content inherits the host's BindingContext and resources, and a walk over
    /// IVisualTreeElement.GetVisualChildren (or RadPopup.GetPopup on each view) reaches the popup
    /// and its Content. Whether it is shown is IsOpen: a closed popup's content is not on screen.
    /// </para>
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class RadPopup : Element
    {
        public static readonly BindableProperty IsOpenProperty =
            BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(RadPopup), false, BindingMode.TwoWay);

        public static readonly BindableProperty IsModalProperty =
            BindableProperty.Create(nameof(IsModal), typeof(bool), typeof(RadPopup), false);

        public static readonly BindableProperty PlacementProperty =
            BindableProperty.Create(nameof(Placement), typeof(PlacementMode), typeof(RadPopup), PlacementMode.Bottom);

        public static readonly BindableProperty VerticalOffsetProperty =
            BindableProperty.Create(nameof(VerticalOffset), typeof(double), typeof(RadPopup), 0d);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(RadPopup), null,
                propertyChanged: (b, o, n) => ((RadPopup)b).OnContentChanged((View)o, (View)n));

        /// <summary>Attached to the view that hosts the popup.</summary>
        public static readonly BindableProperty PopupProperty =
            BindableProperty.CreateAttached("Popup", typeof(RadPopup), typeof(RadPopup), null,
                propertyChanged: OnPopupChanged);

        /// <summary>true while the popup is shown.</summary>
        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>A modal popup blocks the page behind it and stays open on outside taps.</summary>
        public bool IsModal
        {
            get => (bool)GetValue(IsModalProperty);
            set => SetValue(IsModalProperty, value);
        }

        public PlacementMode Placement
        {
            get => (PlacementMode)GetValue(PlacementProperty);
            set => SetValue(PlacementProperty, value);
        }

        public double VerticalOffset
        {
            get => (double)GetValue(VerticalOffsetProperty);
            set => SetValue(VerticalOffsetProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public static RadPopup GetPopup(BindableObject view)
        {
            return (RadPopup)view.GetValue(PopupProperty);
        }

        public static void SetPopup(BindableObject view, RadPopup popup)
        {
            view.SetValue(PopupProperty, popup);
        }

        void OnContentChanged(View oldContent, View newContent)
        {
            if (oldContent != null)
                RemoveLogicalChild(oldContent);
            if (newContent != null)
                AddLogicalChild(newContent);
        }

        static void OnPopupChanged(BindableObject view, object oldValue, object newValue)
        {
            if (view is not Element host)
                return;
            if (oldValue is RadPopup oldPopup && oldPopup.Parent == host)
                host.RemoveLogicalChild(oldPopup);
            if (newValue is RadPopup newPopup)
            {
                if (newPopup.Parent is Element previousHost && previousHost != host)
                    previousHost.RemoveLogicalChild(newPopup);
                host.AddLogicalChild(newPopup);
            }
        }
    }
}
