// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Colour helper used by the theme swatch dictionaries (src/Telerik/Theming/Telerik/Swatches).

namespace Telerik.Maui.Controls.Theming
{
    /// <summary>
    /// Derives a colour from a base colour, written in XAML as an element:
    /// <c>&lt;theming:ColorFilter x:Key="K" Color="{StaticResource C}" Alpha="0.08" /&gt;</c>.
    /// </summary>
    [AcceptEmptyServiceProvider]
    public class ColorFilterExtension : IMarkupExtension<Color>
    {
        /// <summary>The base colour.</summary>
        public Color Color { get; set; }

        /// <summary>When set, replaces the alpha of the base colour (0 to 1).</summary>
        public float? Alpha { get; set; }

        /// <summary>
        /// From -1 to 1: a negative value moves each channel towards black by that fraction, a
        /// positive value towards white. Alpha is kept.
        /// </summary>
        public float Lighten { get; set; }

        public Color ProvideValue(IServiceProvider serviceProvider)
        {
            if (Color == null)
                return null;

            float amount = Math.Clamp(Lighten, -1f, 1f);
            float red = Shift(Color.Red, amount);
            float green = Shift(Color.Green, amount);
            float blue = Shift(Color.Blue, amount);
            float alpha = Alpha.HasValue ? Math.Clamp(Alpha.Value, 0f, 1f) : Color.Alpha;
            return new Color(red, green, blue, alpha);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }

        static float Shift(float channel, float amount)
        {
            return amount < 0 ? channel * (1 + amount) : channel + (1 - channel) * amount;
        }
    }
}
