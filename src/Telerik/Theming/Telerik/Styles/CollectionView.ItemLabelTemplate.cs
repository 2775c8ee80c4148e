/*
 * Builds the label shown for each RadCollectionView item when this template is loaded. Its text
 * path comes from the collection view's DisplayMemberPath and its padding from the item view's
 * ActualPadding. Its text color switches through triggers bound to the enclosing item view's
 * IsSelected and IsMouseOver. All bindings look up ancestors, so they resolve only once the label
 * sits inside those controls.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Telerik\\CollectionView.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class CollectionView : global::Microsoft.Maui.Controls.ResourceDictionary
{
    private sealed partial class ItemLabelTemplateLoader
    {
        internal object LoadDataTemplate()
        {
            var itemLabel = new Label();
            // Each label produced by the template gets its own name scope, so names registered
            // inside one item stay separate from other items.
            NameScope.SetNameScope(itemLabel, new NameScope());

            // The ancestor search climbs from the label to the nearest RadCollectionView.
            itemLabel.SetBinding(LabelUtils.TextPathProperty,
                new Binding("DisplayMemberPath", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadCollectionView))));
            itemLabel.SetBinding(Label.PaddingProperty, CreateItemViewBinding("ActualPadding"));
            itemLabel.HorizontalTextAlignment = global::Microsoft.Maui.TextAlignment.Start;
            itemLabel.VerticalTextAlignment = global::Microsoft.Maui.TextAlignment.Center;
            itemLabel.AutomationId = "RadCollectionViewItemLabel";

            // The Value is given as text and compared with the bound IsSelected flag.
            var selectedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = CreateItemViewBinding("IsSelected"),
                Value = "True"
            };
            selectedTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = new DynamicResource("RadOnPrimaryColor")
            });
            itemLabel.Triggers.Add(selectedTrigger);

            var unselectedTrigger = new DataTrigger(typeof(Label))
            {
                Binding = CreateItemViewBinding("IsSelected"),
                Value = "False"
            };
            unselectedTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = new DynamicResource("RadOnAppSurfaceColor")
            });
            itemLabel.Triggers.Add(unselectedTrigger);

            // Applies only when the item is both selected and under the mouse. It targets the same
            // TextColor property as the selected trigger and is registered after it.
            var selectedHoverTrigger = new MultiTrigger(typeof(Label));
            selectedHoverTrigger.Conditions.Add(new BindingCondition
            {
                Binding = CreateItemViewBinding("IsSelected"),
                Value = "True"
            });
            selectedHoverTrigger.Conditions.Add(new BindingCondition
            {
                Binding = CreateItemViewBinding("IsMouseOver"),
                Value = "True"
            });
            selectedHoverTrigger.Setters.Add(new Setter
            {
                Property = Label.TextColorProperty,
                Value = new DynamicResource("RadOnAppSurfaceColor")
            });
            itemLabel.Triggers.Add(selectedHoverTrigger);

            return itemLabel;
        }

        /// <summary>
        /// Creates a new Binding on each call, so no property or trigger shares one binding
        /// instance.
        /// </summary>
        private static BindingBase CreateItemViewBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(RadCollectionViewItemView)));
        }
    }
}
