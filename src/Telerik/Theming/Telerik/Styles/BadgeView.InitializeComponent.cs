/*
 * Fills a resource dictionary with keyed RadBadgeView styles: solid and outline color styles whose
 * colors resolve through DynamicResource, plus shape variants inheriting them through BasedOn.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Telerik.Styles {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("TelerikTheming\\Styles\\Telerik\\BadgeView.xaml")]
    public partial class BadgeView : ResourceDictionary {
        public BadgeView() {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here, because each BasedOn reads this[...] for a key that must already
        /// have been added above.
        /// </summary>
        void InitializeComponent() {
            Add("RadPrimaryBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadOnPrimaryColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = new DynamicResource("RadPrimaryColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadPrimaryColor") },
                },
            });

            Add("RadInfoBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadOnInfoColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = new DynamicResource("RadInfoColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadInfoColor") },
                },
            });

            Add("RadSuccessBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadOnSuccessColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = new DynamicResource("RadSuccessColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadSuccessColor") },
                },
            });

            Add("RadWarningBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadOnWarningColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = new DynamicResource("RadWarningColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadWarningColor") },
                },
            });

            Add("RadErrorBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadOnErrorColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = new DynamicResource("RadErrorColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadErrorColor") },
                },
            });

            Add("RadPrimaryOutlineBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadPrimaryColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = Colors.Transparent },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadPrimaryColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(1) },
                },
            });

            Add("RadInfoOutlineBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadInfoColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = Colors.Transparent },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadInfoColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(1) },
                },
            });

            Add("RadSuccessOutlineBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadSuccessColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = Colors.Transparent },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadSuccessColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(1) },
                },
            });

            Add("RadWarningOutlineBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadWarningColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = Colors.Transparent },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadWarningColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(1) },
                },
            });

            Add("RadErrorOutlineBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeTextColorProperty,  Value = new DynamicResource("RadErrorColor") },
                    new Setter() { Property = RadBadgeView.BadgeBackgroundColorProperty,  Value = Colors.Transparent },
                    new Setter() { Property = RadBadgeView.BadgeBorderColorProperty,  Value = new DynamicResource("RadErrorColor") },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(1) },
                },
            });

            Add("RadPrimaryRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadPrimaryOutlineRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadPrimaryRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadPrimaryOutlineRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadPrimaryCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadPrimaryOutlineCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadPrimaryDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadPrimaryOutlineDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadPrimaryOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadInfoRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadInfoOutlineRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadInfoRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadInfoOutlineRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoOutlineRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadInfoCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadInfoOutlineCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadInfoDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadInfoOutlineDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadInfoOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadSuccessRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadSuccessOutlineRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadSuccessRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadSuccessOutlineRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessOutlineRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadSuccessCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadSuccessOutlineCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadSuccessDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadSuccessOutlineDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadSuccessOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadWarningRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadWarningOutlineRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadWarningRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadWarningOutlineRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningOutlineRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadWarningCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadWarningOutlineCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadWarningDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadWarningOutlineDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadWarningOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadErrorRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadErrorOutlineRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeBorderThicknessProperty,  Value = new Thickness(0) },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(0) },
                },
            });

            Add("RadErrorRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadErrorOutlineRoundedRectangleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorOutlineRectangleBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(2) },
                },
            });

            Add("RadErrorCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadErrorOutlineCircleBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.MinimumWidthRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.MinimumHeightRequestProperty,  Value = 20d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(10) },
                },
            });

            Add("RadErrorDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });

            Add("RadErrorOutlineDotBadgeViewStyle", new Style(typeof(RadBadgeView)) {
                BasedOn = (Style)this["RadErrorOutlineBadgeViewStyle"],
                Setters = {
                    new Setter() { Property = RadBadgeView.BadgeMinimumWidthProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeMinimumHeightProperty,  Value = 10d },
                    new Setter() { Property = RadBadgeView.BadgeCornerRadiusProperty,  Value = new Thickness(5) },
                },
            });
        }
    }
}
