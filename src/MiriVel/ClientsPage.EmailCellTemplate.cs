/*
 * Builds a cell template that shows each item's Email value in a small fixed-width label, cutting
 * long addresses off at the end.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    private static DataTemplate CreateEmailTemplate()
    {
        // The factory runs once per cell, so each row gets its own label.
        return new DataTemplate(() =>
        {
            Label emailLabel = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(3.0),
                WidthRequest = 250.0,
                FontSize = 12.0
            };
            emailLabel.SetBinding(Label.TextProperty, "Email");
            return emailLabel;
        });
    }
}
