/// <summary>
/// Назначение PdfViewer Search toolbar.
/// </summary>
namespace Telerik.Theming.Platform.Styles
{
    public partial class PdfViewer : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        private sealed partial class SearchContentViewTemplate
        {
            /// <summary>
            /// Builds the content of the PdfViewer search toolbar as a RadPdfViewerToolbar and
            /// returns it as the template's object. The toolbar's padding and minimum width depend
            /// on the current device platform, and its shadow comes from a static resource. It
            /// holds seven items: a search entry, a results label, a busy indicator, previous and
            /// next result buttons, a separator and a close button. Data bindings reach the
            /// PdfViewer through the templated parent, while every item's Style binds to the
            /// nearest PdfViewerSearchContentView ancestor.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Binds relative to the control that applies this template, so a path such as
                // "PdfViewer.SearchSettings.IsBusy" starts at that control's PdfViewer property.
                static global::Microsoft.Maui.Controls.Binding TemplateBinding(string path) =>
                    new global::Microsoft.Maui.Controls.Binding(path, source: global::Microsoft.Maui.Controls.RelativeBindingSource.TemplatedParent);

                // Walks up the visual tree at runtime to the nearest PdfViewerSearchContentView,
                // whose Actual…Style properties supply each item's Style.
                static global::Microsoft.Maui.Controls.Binding SearchContentViewBinding(string path) =>
                    new global::Microsoft.Maui.Controls.Binding(path, source: new global::Microsoft.Maui.Controls.RelativeBindingSource(
                        global::Microsoft.Maui.Controls.RelativeBindingSourceMode.FindAncestor,
                        typeof(global::Telerik.Maui.Controls.PdfViewer.PdfViewerSearchContentView)));

                // The platform is read once here and then reused for both the padding and the
                // minimum width choices below.
                var platform = global::Microsoft.Maui.Devices.DeviceInfo.Platform;

                var toolbar = new global::Telerik.Maui.Controls.PdfViewer.RadPdfViewerToolbar();
                toolbar.SetBinding(global::Telerik.Maui.Controls.PdfViewer.RadPdfViewerToolbar.PdfViewerProperty, TemplateBinding("PdfViewer"));
                // Each recognised platform gets its own padding, for example WinUI uses 8
                // horizontally and 2 vertically. Any other platform falls back to the property's
                // own default value, so no padding is forced there.
                toolbar.SetValue(global::Telerik.Maui.Controls.RadBorderContentView.ContentPaddingProperty,
                    platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI ? new global::Microsoft.Maui.Thickness(8, 2)
                    : platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst ? new global::Microsoft.Maui.Thickness(12, 4)
                    : platform == global::Microsoft.Maui.Devices.DevicePlatform.iOS ? new global::Microsoft.Maui.Thickness(16, 3)
                    : platform == global::Microsoft.Maui.Devices.DevicePlatform.Android ? new global::Microsoft.Maui.Thickness(16, 4)
                    : global::Telerik.Maui.Controls.RadBorderContentView.ContentPaddingProperty.DefaultValue);
                // The corner radius is a uniform 8 on all platforms.
                toolbar.SetValue(global::Telerik.Maui.Controls.RadBorderContentView.CornerRadiusProperty, new global::Microsoft.Maui.Thickness(8d));
                // Only MacCatalyst (400) and WinUI (435) get a minimum width; every other platform
                // keeps the property default.
                toolbar.SetValue(global::Microsoft.Maui.Controls.VisualElement.MinimumWidthRequestProperty,
                    platform == global::Microsoft.Maui.Devices.DevicePlatform.MacCatalyst ? 400d
                    : platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI ? 435d
                    : global::Microsoft.Maui.Controls.VisualElement.MinimumWidthRequestProperty.DefaultValue);

                // The parent chain starts with the toolbar, followed by the existing parentValues.
                // This lets the static resource lookup below start from the toolbar and then
                // search outward through its parents.
                var parents = new object[parentValues.Length + 1];
                parents[0] = toolbar;
                parentValues.CopyTo(parents, 1);
                var shadowTarget = new global::Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(
                    parents,
                    global::Microsoft.Maui.Controls.VisualElement.ShadowProperty,
                    global::System.Array.Empty<global::Microsoft.Maui.Controls.Internals.INameScope>(),
                    root);
                // The same target provider is registered both as the value target and as the root
                // object provider, since StaticResourceExtension.ProvideValue asks for both
                // services.
                var shadowServices = new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                shadowServices.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), shadowTarget);
                shadowServices.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IRootObjectProvider), shadowTarget);
                // The shadow is resolved once, when the toolbar is built. Changing the resource
                // later does not update the toolbar.
                toolbar.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty,
                    new global::Microsoft.Maui.Controls.Xaml.StaticResourceExtension { Key = "PdfViewerSearchContentViewShadow" }.ProvideValue(shadowServices));

                // The entry's text comes from the viewer's SearchSettings.
                var searchEntry = new global::Telerik.Maui.Controls.PdfViewer.PdfViewerSearchEntryToolbarItem();
                searchEntry.SetBinding(global::Telerik.Maui.Controls.EntryToolbarItem.TextProperty, TemplateBinding("PdfViewer.SearchSettings.SearchEntryToolbarItemText"));
                searchEntry.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualSearchEntryToolbarItemStyle"));
                toolbar.Items.Add(searchEntry);

                var resultsLabel = new global::Telerik.Maui.Controls.LabelToolbarItem();
                // The label shows the results text that SearchSettings exposes.
                resultsLabel.SetBinding(global::Telerik.Maui.Controls.LabelToolbarItem.TextProperty, TemplateBinding("PdfViewer.SearchSettings.SearchResultsToolbarItemText"));
                resultsLabel.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualSearchResultsLabelStyle"));
                toolbar.Items.Add(resultsLabel);

                var busyIndicator = new global::Telerik.Maui.Controls.PdfViewer.PdfViewerSearchBusyIndicatorToolbarItem();
                // The busy indicator follows SearchSettings.IsBusy, so it reflects whether a
                // search is currently running.
                busyIndicator.SetBinding(global::Telerik.Maui.Controls.BusyIndicatorToolbarItem.IsBusyProperty, TemplateBinding("PdfViewer.SearchSettings.IsBusy"));
                busyIndicator.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualBusyIndicatorToolbarItemStyle"));
                toolbar.Items.Add(busyIndicator);

                // The previous-result and next-result items get only a Style binding here; no
                // command is bound in this template.
                var previousResult = new global::Telerik.Maui.Controls.PdfViewer.PdfViewerNavigateToPreviousSearchResultToolbarItem();
                previousResult.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualPreviousSearchResultToolbarItemStyle"));
                toolbar.Items.Add(previousResult);

                var nextResult = new global::Telerik.Maui.Controls.PdfViewer.PdfViewerNavigateToNextSearchResultToolbarItem();
                nextResult.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualNextSearchResultToolbarItemStyle"));
                toolbar.Items.Add(nextResult);

                // The separator is styled the same way as the other items, through the ancestor
                // view.
                var separator = new global::Telerik.Maui.Controls.SeparatorToolbarItem();
                separator.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualSeparatorToolbarItemStyle"));
                toolbar.Items.Add(separator);

                var closeButton = new global::Telerik.Maui.Controls.ButtonToolbarItem();
                // Closing the search view is delegated to the PdfViewer's CloseSearchViewCommand.
                closeButton.SetBinding(global::Telerik.Maui.Controls.ButtonToolbarItem.CommandProperty, TemplateBinding("PdfViewer.CloseSearchViewCommand"));
                closeButton.SetBinding(global::Telerik.Maui.Controls.ToolbarItem.StyleProperty, SearchContentViewBinding("ActualCloseButtonToolbarItemStyle"));
                // The close icon is drawn as a glyph from the Telerik font at size 16 and set as
                // the button's image source.
                var closeIcon = new global::Microsoft.Maui.Controls.FontImageSource();
                closeIcon.SetValue(global::Microsoft.Maui.Controls.FontImageSource.GlyphProperty, global::Telerik.Maui.TelerikFont.IconCross);
                closeIcon.SetValue(global::Microsoft.Maui.Controls.FontImageSource.FontFamilyProperty, global::Telerik.Maui.TelerikFont.Name);
                closeIcon.SetValue(global::Microsoft.Maui.Controls.FontImageSource.SizeProperty, 16d);
                closeButton.SetValue(global::Telerik.Maui.Controls.LabelToolbarItem.ImageSourceProperty, closeIcon);
                toolbar.Items.Add(closeButton);
                // The finished toolbar is returned as the root of the template content.
                return toolbar;
            }
        }
    }
}
