/*
 * Declares a resource dictionary backed by compiled XAML, filled when an instance is constructed.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles;

[XamlFilePath("TelerikTheming\\Styles\\Platform\\Chat.xaml")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Chat : ResourceDictionary
{
	public Chat()
	{
		// Loads the dictionary's entries from the compiled markup.
		InitializeComponent();
	}
}
