/*
 * Nests a private ResourceHolder class inside the partial Scheduler resource dictionary.
 */
using Telerik.Licensing;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace Telerik.Theming.Platform.Styles
{
    public partial class Scheduler : ResourceDictionary
    {
        private sealed partial class ResourceHolder
        {
            /// <summary>
            /// Does nothing, so instances hold no state.
            /// </summary>
            public ResourceHolder()
            {
            }
        }
    }
}
