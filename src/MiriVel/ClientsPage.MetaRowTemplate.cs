/*
 * Builds the detail-row template for the client list: a padded stack wraps a styled border around
 * a collection view that lists the row's ClientMetaList. Each item of that list is drawn by the
 * page's field detail template. Both loaders read the page through root, so root must be set
 * before LoadDataTemplate is called.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Layouts;
using Telerik.Licensing;

namespace MIRIVEL
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClientsPage : ContentPage
    {
        private sealed partial class MetaRowTemplateLoader
        {
            internal ClientsPage root;

            internal object LoadDataTemplate()
            {
                var layout = new VerticalStackLayout
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(5, 5, 5, 5)
                };

                var border = new Border();
                Grid.SetColumn(border, 0);
                // Page resources are checked before application resources; if neither has the key,
                // the border keeps its default look.
                if (root.Resources.TryGetValue("myBorderRowDetailStyle", out var style)
                    || Application.Current?.Resources.TryGetValue("myBorderRowDetailStyle", out style) == true)
                {
                    border.Style = (Style)style;
                }

                var clientMetaList = new CollectionView();
                // The path is resolved against each row's binding context, so every row shows its
                // own list.
                clientMetaList.SetBinding(ItemsView.ItemsSourceProperty, "ClientMetaList");
                clientMetaList.ItemTemplate = new DataTemplate(new MetaItemTemplateLoader { root = root }.LoadDataTemplate);

                border.Content = clientMetaList;
                layout.Children.Add(border);
                return layout;
            }
        }

        // The row of the meta list: ClientsPage.FieldDetailTemplate builds it.
        private sealed partial class MetaItemTemplateLoader
        {
            internal ClientsPage root;

            /// <summary>
            /// A new template is built for each item, so no view is shared between items.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateFieldDetailTemplate().CreateContent();
        }
    }
}
