/*
 * Builds the view shown for manual load-on-demand in a collection view: a centered two-column grid
 * with a busy indicator and a localized label. Both bind to IsLoadOnDemandActive on the nearest
 * RadCollectionView ancestor, so the indicator shows while loading runs.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

#nullable disable
namespace Telerik.Theming.Telerik.Styles
{
    public partial class CollectionView : ResourceDictionary
    {
        private object CreateManualLoadOnDemandView()
        {
            // Bindings using this source resolve only after the view sits inside a
            // RadCollectionView.
            var loadOnDemandSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadCollectionView));

            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                },
                ColumnSpacing = 8.0,
                HeightRequest = 35.0,
                Padding = new Thickness(0.0, 5.0)
            };
            // The converter is looked up by key in this dictionary, so that entry must exist
            // before this method runs.
            grid.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsLoadOnDemandActive", converter: (IValueConverter)this["InvertedBooleanConverter"], source: loadOnDemandSource));

            var busyIndicator = new RadBusyIndicator
            {
                AnimationType = AnimationType.Animation10,
                VerticalOptions = LayoutOptions.Center,
                IsBusy = true
            };
            // A dynamic resource lets the color follow later changes to the RadPrimaryColor
            // resource.
            busyIndicator.SetDynamicResource(RadBusyIndicator.AnimationContentColorProperty, "RadPrimaryColor");
            busyIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoadOnDemandActive", source: loadOnDemandSource));
            grid.Children.Add(busyIndicator);

            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center
            };
            // Column 1 is the star column, so the label takes the width left after the indicator.
            label.SetValue(Grid.ColumnProperty, 1);
            var localizedText = new LocalizeExtension { Text = "CollectionView_ManualLoadOnDemandText" };
            label.SetValue(Label.TextProperty, ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)localizedText).ProvideValue(null));
            label.SetDynamicResource(Label.TextColorProperty, "RadPrimaryColor");
            grid.Children.Add(label);

            return grid;
        }
    }
}
