/*
 * Gives a private nested class of the Sliders resource dictionary a public parameterless
 * constructor with an empty body.
 */
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
namespace Telerik.Theming.Platform.Styles;

public partial class Sliders : ResourceDictionary
{
  private sealed partial class kp
  {
    /// <summary>
    /// The class is private, so only code inside Sliders can call this constructor.
    /// </summary>
    public kp()
    {
    }
  }
}
