/*
 * Builds the navigation view's control template in code. A border wraps a layout, and the layout
 * holds a header, a pane, a dismiss overlay and a content presenter. Almost every part property is
 * bound through one helper to the control that uses the template, so values set on that control
 * flow down into the parts. The method returns the root border.
 */
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.NavigationView;
using CompatibilityLayout = Microsoft.Maui.Controls.Compatibility.Layout;

namespace Telerik.Theming.Platform.Styles {

    public partial class NavigationView : global::Microsoft.Maui.Controls.ResourceDictionary {

        private sealed partial class NavigationViewTemplate {

            /// <summary>
            /// Each call creates a new set of parts, so every templated control gets its own
            /// instances. Each part has its bindings set before it is placed into its layout slot.
            /// </summary>
            internal object LoadDataTemplate() {
                NavigationViewHeader header = new NavigationViewHeader();
                NavigationViewPane pane = new NavigationViewPane();
                NavigationViewDismissOverlay dismissOverlay = new NavigationViewDismissOverlay();
                ContentPresenter contentPresenter = new ContentPresenter();
                NavigationViewLayout layout = new NavigationViewLayout();
                RadBorder border = new RadBorder();

                // The border carries the control's look: colors, brushes, thickness and corner
                // radius. The control's ContentPadding becomes the border's Padding, which insets
                // everything inside it.
                border.SetBinding(VisualElement.BackgroundColorProperty, FromTemplatedParent("BackgroundColor"));
                border.SetBinding(VisualElement.BackgroundProperty, FromTemplatedParent("Background"));
                border.SetBinding(RadBorder.BorderColorProperty, FromTemplatedParent("BorderColor"));
                border.SetBinding(RadBorder.BorderBrushProperty, FromTemplatedParent("BorderBrush"));
                border.SetBinding(RadBorder.BorderThicknessProperty, FromTemplatedParent("BorderThickness"));
                border.SetBinding(RadBorder.CornerRadiusProperty, FromTemplatedParent("CornerRadius"));
                border.SetBinding(CompatibilityLayout.PaddingProperty, FromTemplatedParent("ContentPadding"));

                // DisplayMode and CompactPaneWidth are also bound on the header and the pane, so
                // the layout and both parts follow the same values.
                layout.SetBinding(NavigationViewLayout.DisplayModeProperty, FromTemplatedParent("DisplayMode"));
                layout.SetBinding(NavigationViewLayout.CompactPaneWidthProperty, FromTemplatedParent("CompactPaneWidth"));

                header.SetBinding(NavigationViewContainer.TextProperty, FromTemplatedParent("HeaderText"));
                header.SetBinding(NavigationViewHeader.DisplayModeProperty, FromTemplatedParent("DisplayMode"));
                header.SetBinding(NavigationViewContainer.ExpandedWidthProperty, FromTemplatedParent("ExpandedPaneWidth"));
                header.SetBinding(NavigationViewContainer.CompactWidthProperty, FromTemplatedParent("CompactPaneWidth"));
                // The header button's toggled state and the pane's IsOpen below both follow
                // IsPaneOpen, which keeps the button and the pane in step.
                header.SetBinding(NavigationViewHeader.IsHeaderButtonToggledProperty, FromTemplatedParent("IsPaneOpen"));
                header.SetBinding(VisualElement.IsEnabledProperty, FromTemplatedParent("IsEnabled"));
                header.SetBinding(NavigationViewContainer.ContentTemplateProperty, FromTemplatedParent("HeaderTemplate"));
                header.SetBinding(RadCompositeContentView.StyleProperty, FromTemplatedParent("HeaderStyle"));
                // SetValue is used rather than a binding, because the layout's Header slot takes
                // the header instance itself.
                layout.SetValue(NavigationViewLayout.HeaderProperty, header);

                pane.SetBinding(NavigationViewPane.IsOpenProperty, FromTemplatedParent("IsPaneOpen"));
                pane.SetBinding(VisualElement.IsEnabledProperty, FromTemplatedParent("IsEnabled"));
                pane.SetBinding(NavigationViewPane.DisplayModeProperty, FromTemplatedParent("DisplayMode"));
                pane.SetBinding(NavigationViewPane.ExpandedWidthProperty, FromTemplatedParent("ExpandedPaneWidth"));
                pane.SetBinding(NavigationViewPane.CompactWidthProperty, FromTemplatedParent("CompactPaneWidth"));
                pane.SetBinding(RadCompositeContentView.StyleProperty, FromTemplatedParent("PaneStyle"));
                layout.SetValue(NavigationViewLayout.PaneProperty, pane);

                dismissOverlay.SetBinding(VisualElement.BackgroundColorProperty, FromTemplatedParent("DismissOverlayColor"));
                dismissOverlay.SetBinding(VisualElement.BackgroundProperty, FromTemplatedParent("DismissOverlayBrush"));
                // This is the one binding not tied to the templated parent. It looks up the
                // nearest RadNavigationView ancestor and takes its ClosePaneCommand.
                dismissOverlay.SetBinding(NavigationViewDismissOverlay.DismissCommandProperty,
                    new Binding("ClosePaneCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadNavigationView))));
                // The overlay's visibility comes from its own property, IsDismissOverlayVisible,
                // and not from IsPaneOpen.
                dismissOverlay.SetBinding(VisualElement.IsVisibleProperty, FromTemplatedParent("IsDismissOverlayVisible"));
                layout.SetValue(NavigationViewLayout.OverlayProperty, dismissOverlay);

                // The presenter in the Content slot shows whatever content the templated control
                // supplies.
                layout.SetValue(NavigationViewLayout.ContentProperty, contentPresenter);
                // The border receives the fully assembled layout as its content and becomes the
                // template's root.
                border.SetValue(global::Microsoft.Maui.Controls.ContentView.ContentProperty, layout);
                return border;
            }

            /// <summary>
            /// Every binding except the dismiss command is made here. The path names a property on
            /// the control that uses the template.
            /// </summary>
            private static Binding FromTemplatedParent(string path) {
                return new Binding(path, source: RelativeBindingSource.TemplatedParent);
            }
        }
    }
}
