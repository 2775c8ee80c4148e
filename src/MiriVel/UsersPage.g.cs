#pragma warning disable CS1591
#pragma warning disable CS0169
#pragma warning disable CS8669
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace MIRIVEL
{
    public partial class UsersPage : global::Microsoft.Maui.Controls.ContentPage
    {
        private sealed partial class UsernameCellTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                Label usernameLabel = new Label
                {
                    WidthRequest = 100.0,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(3.0)
                };
                NameScope.SetNameScope(usernameLabel, new NameScope());
                usernameLabel.SetBinding(Label.TextProperty, "Username");
                return usernameLabel;
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CS0169
#pragma warning restore CS8669
