/*
 * Each call builds a new fixed-width Label whose text follows the Full_name property of its
 * binding context.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace MIRIVEL;

public partial class UsersPage : ContentPage
{
    private sealed class FullNameLabelTemplate
    {
        internal object LoadDataTemplate()
        {
            var label = new Label
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(3),
                WidthRequest = 200,
                FontSize = 12
            };
            // The path resolves against the label's BindingContext at runtime, so a missing
            // property leaves the text unset.
            label.SetBinding(Label.TextProperty, new Binding("Full_name"));
            return label;
        }
    }
}
