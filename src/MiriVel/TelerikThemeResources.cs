using Telerik.Maui.Controls;
using PlatformStyles = Telerik.Theming.Platform.Styles;
using TelerikStyles = Telerik.Theming.Telerik.Styles;

namespace MIRIVEL
{
    /// <summary>
    /// The Telerik theme of the app: the chosen swatch, the control styles that are built, and the
    /// keys the pages take from the theme. Setting Theme again swaps the swatch.
    /// </summary>
    public class TelerikThemeResources : ResourceDictionary
    {
        private TelerikTheme theme;

        public TelerikTheme Theme
        {
            get => theme;
            set { theme = value; Apply(); }
        }

        public TelerikThemeResources()
        {
            Apply();
        }

        private void Apply()
        {
            MergedDictionaries.Clear();
            bool platform = IsPlatformTheme(theme);
            if (platform)
                MergedDictionaries.Add(new Telerik.Theming.Platform.Variables());
            MergedDictionaries.Add(CreateSwatch(theme));
            foreach (var styles in platform ? CreatePlatformStyles() : CreateTelerikStyles())
                MergedDictionaries.Add(styles);
            MergedDictionaries.Add(new ResourceDictionary
            {
                { "InvertedBooleanConverter", new InvertedBooleanConverter() },
                { "SchedulerInvertedBooleanConverter", new InvertedBooleanConverter() },
                { "SchedulerStringToBoolConverter", new StringToBoolConverter() },
                { "SchedulerDialogBaseStyle_Mobile", new Style(typeof(Telerik.Maui.Controls.Scheduler.SchedulerDialog)) }
            });
        }

        private static bool IsPlatformTheme(TelerikTheme theme) =>
            theme == TelerikTheme.Default || theme == TelerikTheme.PlatformLight || theme == TelerikTheme.PlatformDark;

        // The Platform swatches are WinUI code with no XAML here, so the Platform values take the
        // nearest built swatch: Default and PlatformLight take Main, PlatformDark takes MainDark.
        private static ResourceDictionary CreateSwatch(TelerikTheme theme) => theme switch
        {
            TelerikTheme.TelerikMainDark or TelerikTheme.PlatformDark => new Telerik.Theming.Telerik.Swatches.MainDark(),
            TelerikTheme.TelerikOceanBlue => new Telerik.Theming.Telerik.Swatches.OceanBlue(),
            TelerikTheme.TelerikOceanBlueDark => new Telerik.Theming.Telerik.Swatches.OceanBlueDark(),
            TelerikTheme.TelerikPurple => new Telerik.Theming.Telerik.Swatches.Purple(),
            TelerikTheme.TelerikPurpleDark => new Telerik.Theming.Telerik.Swatches.PurpleDark(),
            TelerikTheme.TelerikTurquoise => new Telerik.Theming.Telerik.Swatches.Turquoise(),
            TelerikTheme.TelerikTurquoiseDark => new Telerik.Theming.Telerik.Swatches.TurquoiseDark(),
            _ => new Telerik.Theming.Telerik.Swatches.Main()
        };

        // The built Telerik style dictionaries, each given the dictionaries its constructor asks for.
        // PdfViewer (busy indicator, entry, toolbar) and TreeDataGrid (data grid) are built but not
        // merged: no Entry or DataGrid dictionary builds, and their XAML looks up RadEntryStyle and
        // RadDataGridStyle, which only those would hold.
        private static ResourceDictionary[] CreateTelerikStyles()
        {
            var checkBox = new TelerikStyles.CheckBox();
            return new ResourceDictionary[]
            {
                new TelerikStyles.Accordion(),
                new TelerikStyles.BadgeView(),
                new TelerikStyles.Buttons(),
                new TelerikStyles.BusyIndicator(),
                new TelerikStyles.Calendar(),
                new TelerikStyles.Chart(),
                checkBox,
                new TelerikStyles.Expander(),
                new TelerikStyles.GridSplitter(),
                new TelerikStyles.LinearProgressBar(),
                new TelerikStyles.NavigationView(),
                new TelerikStyles.Rating(),
                new TelerikStyles.SegmentedControl(),
                new TelerikStyles.SignaturePad(),
                new TelerikStyles.Sliders(),
                new TelerikStyles.Toolbar(),
                new TelerikStyles.TreeView(checkBox)
            };
        }

        // The built Platform style dictionaries. MaskedEntry is built but not merged: it asks for the
        // Platform Entry dictionary, which does not build, and looks up DefaultClearButtonStyle in it.
        private static ResourceDictionary[] CreatePlatformStyles() => new ResourceDictionary[]
        {
            new PlatformStyles.BadgeView(),
            new PlatformStyles.BusyIndicator(),
            new PlatformStyles.CheckBox(),
            new PlatformStyles.GridSplitter(),
            new PlatformStyles.LinearProgressBar(),
            new PlatformStyles.Rating(),
            new PlatformStyles.SlideView()
        };
    }
}
