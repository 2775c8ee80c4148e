namespace Telerik.Theming.Telerik.Styles {
	[Microsoft.Maui.Controls.Xaml.XamlCompilation(Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	[Microsoft.Maui.Controls.Xaml.XamlFilePath(@"TelerikTheming\Styles\Telerik\Entry.xaml")]
	public partial class Entry : Microsoft.Maui.Controls.ResourceDictionary {
	}
}
