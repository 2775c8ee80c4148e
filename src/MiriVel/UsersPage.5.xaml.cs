using Microsoft.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;
using Microsoft.Maui.Controls.Platform;

namespace MIRIVEL
{
    public partial class UsersPage : ContentPage
    {
        private object LoadUserRowDetailsTemplate()
        {
            var detailsLayout = new VerticalStackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(5, 5, 5, 5)
            };

            var detailsBorder = new Border();
            Grid.SetColumn(detailsBorder, 0);
            if (TryFindRowDetailResource("myBorderRowDetailStyle", out var borderStyle))
            {
                // A non-Style resource leaves the border unstyled.
                detailsBorder.Style = borderStyle as Style;
            }

            var userMetaView = new CollectionView();
            // Resolves against the row's binding context, so each detail area lists its own user's
            // entries.
            userMetaView.SetBinding(ItemsView.ItemsSourceProperty, "UserMetaList");
            userMetaView.ItemTemplate = new DataTemplate(LoadUserMetaItemTemplate);

            detailsBorder.Content = userMetaView;
            detailsLayout.Children.Add(detailsBorder);
            return detailsLayout;
        }

        /// <summary>
        /// One access-right row of the details: "<Key> Access" and Yes/No, in the row-detail label
        /// colours.
        /// </summary>
        private object LoadUserMetaItemTemplate()
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(120)),
                    new ColumnDefinition(new GridLength(200))
                },
                Padding = new Thickness(2)
            };

            var nameLabel = new Label { FontAttributes = FontAttributes.Bold, Padding = new Thickness(2) };
            nameLabel.SetBinding(Label.TextProperty, "Field.Name");
            var valueLabel = new Label { FontAttributes = FontAttributes.Bold, Padding = new Thickness(2) };
            valueLabel.SetBinding(Label.TextProperty, "Field.Value");
            if (TryFindRowDetailResource("myGridRowDetailLabel", out var labelColor))
            {
                nameLabel.TextColor = labelColor as Color;
                valueLabel.TextColor = labelColor as Color;
            }
            Grid.SetColumn(valueLabel, 1);
            grid.Children.Add(nameLabel);
            grid.Children.Add(valueLabel);
            return grid;
        }

        /// <summary>
        /// Page resources are checked before application resources, so a page entry overrides an
        /// app-wide one; returns false with null when neither has the key.
        /// </summary>
        private bool TryFindRowDetailResource(string key, out object value)
        {
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return true;
            }

            value = null;
            return Application.Current != null
                && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value);
        }
    }
}
