/*
 * Checks that the app's merged TelerikThemeResources dictionary changes colours for each of the
 * eight listed themes while the app's own keys stay resolvable. The whole loop runs on the UI
 * thread through OnUi. It records a primary and a surface colour per theme, then restores the
 * starting theme and records the pair once more.
 */
using MIRIVEL;

namespace MiriVel.Tests;

/// <summary>The theme: App.xaml's TelerikThemeResources and its swatches.</summary>
[Collection("app")]
public class ThemeTests(AppFixture fixture)
{
    static readonly TelerikTheme[] TelerikThemes =
    [
        TelerikTheme.TelerikMain, TelerikTheme.TelerikMainDark, TelerikTheme.TelerikOceanBlue, TelerikTheme.TelerikOceanBlueDark,
        TelerikTheme.TelerikPurple, TelerikTheme.TelerikPurpleDark, TelerikTheme.TelerikTurquoise, TelerikTheme.TelerikTurquoiseDark
    ];

    [Fact]
    public void EachTelerikThemeGivesItsOwnSwatchAndThePagesKeys()
    {
        using var app = fixture.StartApp();
        var colours = app.OnUi(() =>
        {
            var resources = app.App.Resources;
            var theme = resources.MergedDictionaries.OfType<TelerikThemeResources>().Single();
            Assert.Equal(TelerikTheme.TelerikMain, theme.Theme);
            var seen = new List<string>();
            foreach (var value in TelerikThemes)
            {
                theme.Theme = value;
                // Switching the theme must not drop the keys the pages use.
                Assert.True(resources.TryGetValue("InvertedBooleanConverter", out _));
                Assert.True(resources.TryGetValue("SchedulerDialogBaseStyle_Mobile", out _));
                seen.Add($"{resources["RadPrimaryColorDarken12"]}/{resources["RadAppSurfaceColor"]}");
            }
            // Restores TelerikMain so later tests in the collection see the default theme; the
            // pair read after it is appended last.
            theme.Theme = TelerikTheme.TelerikMain;
            return seen.Append($"{resources["RadPrimaryColorDarken12"]}/{resources["RadAppSurfaceColor"]}").ToList();
        });

        // Take leaves out the appended pair, so all eight themes must give distinct pairs.
        Assert.Equal(TelerikThemes.Length, colours.Take(TelerikThemes.Length).Distinct().Count());
        // The first pair is TelerikMain's, so it must match the pair read after restoring.
        Assert.Equal(colours[0], colours[^1]);
    }
}
