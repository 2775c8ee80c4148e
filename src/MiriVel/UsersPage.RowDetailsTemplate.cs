/*
 * Builds the details view shown for a user row: a stack holding a border whose content is a
 * collection view bound to UserMetaList, with items drawn by CreateFieldDetailTemplate. The
 * border's style is looked up by key, first in the page's resources and then in the application's.
 */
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
            // If the key is found nowhere, the border keeps its default style.
            if (TryFindRowDetailResource("myBorderRowDetailStyle", out var borderStyle))
            {
                detailsBorder.Style = borderStyle as Style;
            }

            var userMetaView = new CollectionView();
            // The path resolves against the inherited binding context.
            userMetaView.SetBinding(ItemsView.ItemsSourceProperty, "UserMetaList");
            userMetaView.ItemTemplate = CreateFieldDetailTemplate();

            detailsBorder.Content = userMetaView;
            detailsLayout.Children.Add(detailsBorder);
            return detailsLayout;
        }

        private bool TryFindRowDetailResource(string key, out object value)
        {
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return true;
            }

            // Cleared so a failed page lookup returns null when there are no application resources
            // to search.
            value = null;
            return Application.Current != null
                && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value);
        }
    }
}
