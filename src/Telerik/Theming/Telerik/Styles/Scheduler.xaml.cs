/*
 * Declares the partial Scheduler resource dictionary, holding a private nested class co with an
 * empty constructor.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Compatibility;

namespace Telerik.Theming.Telerik.Styles
{
	public partial class Scheduler : ResourceDictionary
	{
        private sealed partial class co
        {
            /// <summary>
            /// Takes no arguments and runs no setup, so creating a co does nothing else.
            /// </summary>
            public co()
            {
            }
        }
    }
}
