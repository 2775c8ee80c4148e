/*
 * Gives the nested sealed partial class ee a public parameterless constructor whose body runs no
 * code.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Telerik.Theming.Platform.Styles;

public partial class AIPrompt : ResourceDictionary
{
    private sealed partial class ee
    {
        public ee()
        {
        }
    }
}
