using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles {
    public partial class CollectionView : global::Microsoft.Maui.Controls.ResourceDictionary {

        private static object CreateLoadOnDemandIndicator() {
            var indicator = new RadBusyIndicator {
                WidthRequest = 25.0,
                HeightRequest = 25.0,
                AnimationType = AnimationType.Animation10,
                Margin = new Thickness(0.0, 5.0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            NameScope.SetNameScope(indicator, new NameScope());
            indicator.SetDynamicResource(RadBusyIndicator.AnimationContentColorProperty, "RadPrimaryColor");
            indicator.SetBinding(
                RadBusyIndicator.IsBusyProperty,
                new Binding("IsLoadOnDemandActive",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadCollectionView))));
            return indicator;
        }
    }
}
