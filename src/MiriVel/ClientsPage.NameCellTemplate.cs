/*
 * Builds one client-name cell as a label bound to each item's Name, vertically centered, fixed
 * near 150 units wide in 12-point text.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    private sealed partial class NameCellTemplateLoader
    {
        internal object LoadDataTemplate()
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding("Name"));
            // Long names are cut at the end with an ellipsis, so they stay within the 150-unit
            // width.
            label.SetValue(Label.LineBreakModeProperty, LineBreakMode.TailTruncation);
            label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            label.SetValue(View.MarginProperty, new Thickness(3.0));
            label.SetValue(VisualElement.WidthRequestProperty, 150.0);
            label.SetValue(Label.FontSizeProperty, 12.0);
            return label;
        }
    }
}
