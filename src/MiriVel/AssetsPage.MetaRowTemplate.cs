/*
 * Builds one detail row in code: a VerticalStackLayout holding a styled Border that wraps a
 * CollectionView bound to AssetMetaList. The per-item template is handed to an ne instance. That
 * instance receives this level's new elements ahead of the existing parentValues, so its resource
 * lookups see the innermost containers first. FindResource searches that chain, then root, then
 * the current Application, and throws KeyNotFoundException if none has the key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL {
    public partial class AssetsPage : ContentPage {
        private sealed partial class nd {
            internal object LoadDataTemplate() {
                var itemTemplate = new DataTemplate();
                var collectionView = new CollectionView();
                var border = new Border();
                var stack = new VerticalStackLayout();

                stack.Padding = new Thickness(0);
                stack.Margin = new Thickness(5, 5, 5, 5);
                Grid.SetColumn(border, 0);
                // The style is resolved once, when the row is built; a missing key throws and
                // aborts building the row.
                border.SetValue(VisualElement.StyleProperty, FindResource("myBorderRowDetailStyle"));

                collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("AssetMetaList"));

                var rowTemplate = new ne();
                // Order matters: with parentValues [page], the chain becomes [itemTemplate,
                // collectionView, border, stack, page].
                rowTemplate.parentValues = new object[] { itemTemplate, collectionView, border, stack }
                    .Concat(parentValues ?? Array.Empty<object>())
                    .ToArray();
                rowTemplate.root = root;
                // Assigning the method group defers building, so ne's content is created each time
                // the template is loaded, not here.
                itemTemplate.LoadTemplate = rowTemplate.LoadDataTemplate;

                collectionView.ItemTemplate = itemTemplate;
                border.Content = collectionView;
                stack.Children.Add(border);
                return stack;
            }

            private object FindResource(string key) {
                // The first match wins, and a null parentValues is searched as empty.
                foreach (var parent in parentValues ?? Array.Empty<object>()) {
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
                        return value;
                    if (parent is Application application && application.Resources.TryGetValue(key, out var applicationValue))
                        return applicationValue;
                }
                if (root is VisualElement rootElement && rootElement.Resources.TryGetValue(key, out var rootValue))
                    return rootValue;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var currentValue))
                    return currentValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
