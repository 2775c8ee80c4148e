/*
 * Declares partial classes nested inside the Chat resource dictionary. The innermost has a public
 * parameterless constructor with an empty body.
 */
namespace Telerik.Theming.Platform.Styles
{
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Controls.Xaml;
	using Microsoft.Maui.Graphics;
	using Microsoft.Maui.Controls.Shapes;
	using Trigger = Microsoft.Maui.Controls.Trigger;

	public partial class Chat : ResourceDictionary
	{
		private sealed partial class fv
		{
			internal sealed partial class fw
			{
				public fw()
				{
				}
			}
		}
	}
}
