namespace Telerik.Theming.Platform.Styles
{
    [Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    [Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("TelerikTheming\\Styles\\Platform\\Toolbar.xaml")]
    public partial class Toolbar : Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class mc
        {
            /// <summary>
            /// Empty and parameterless, so creating an instance needs no arguments and runs no
            /// setup.
            /// </summary>
            public mc() { }
        }
    }
}
