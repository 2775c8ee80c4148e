/*
 * Defines a Chat resource dictionary whose constructor fills it with the styles from the XAML file
 * linked to the Chat type.
 */
namespace Telerik.Theming.Platform.Styles
{
	[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
	[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
	public partial class Chat : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		/// <summary>
		/// Passing the Chat type lets the loader find that XAML, whose entries are added to this
		/// instance.
		/// </summary>
		public Chat() => global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(global::Telerik.Theming.Platform.Styles.Chat));

		private sealed partial class ResourceScope
		{
			public ResourceScope()
			{
			}
		}
	}
}
