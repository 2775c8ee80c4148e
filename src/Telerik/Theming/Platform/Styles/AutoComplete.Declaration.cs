using Microsoft.Maui.Controls;

namespace Telerik.Theming.Platform.Styles;

public partial class AutoComplete : ResourceDictionary
{
}
