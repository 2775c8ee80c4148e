/*
 * Builds a compact label that shows a bound phone number and cuts off long values at the end.
 */
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls.DataGrid;
using MIRIVEL.Services;
using Telerik.Maui.Controls;
namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    private object LoadDataTemplate()
    {
        // A value wider than 120 units ends in an ellipsis instead of wrapping.
        var label = new Label
        {
            LineBreakMode = LineBreakMode.TailTruncation,
            VerticalOptions = LayoutOptions.Center,
            Margin = new Thickness(3),
            WidthRequest = 120,
            FontSize = 12
        };
        // "Phone" is read from whatever BindingContext the label is given.
        label.SetBinding(Label.TextProperty, new Binding("Phone"));
        return label;
    }
}
