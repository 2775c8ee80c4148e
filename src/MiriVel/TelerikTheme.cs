/*
 * Names the selectable themes as an enum: a default, platform light and dark, and Telerik colour
 * variants.
 */
namespace MIRIVEL
{
    public enum TelerikTheme
    {
        Default,
        PlatformLight,
        PlatformDark,
        TelerikMain,
        TelerikMainDark,
        TelerikOceanBlue,
        TelerikOceanBlueDark,
        TelerikPurple,
        TelerikPurpleDark,
        TelerikTurquoise,
        TelerikTurquoiseDark
    }
}
