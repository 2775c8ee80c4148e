/*
 * Nests a private sealed partial class inside the partial Scheduler resource dictionary.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls.Scheduler;

namespace Telerik.Theming.Telerik.Styles;

public partial class Scheduler : ResourceDictionary
{
	private sealed partial class cr
	{
		/// <summary>
		/// Parameterless constructor that does no initialization.
		/// </summary>
		public cr()
		{
		}
	}
}
