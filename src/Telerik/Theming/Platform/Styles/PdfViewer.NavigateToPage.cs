/*
 * Builds, in code, the content of a page-navigation template: a horizontal row with an entry for
 * the current page number and a label for the total page count, both bound to the templated
 * parent. The entry is registered by part name in a name scope attached to the row, so name
 * lookups through that row find it. Each call returns a new tree.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.PdfViewer;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
namespace Telerik.Theming.Platform.Styles
{
	public partial class PdfViewer : global::Microsoft.Maui.Controls.ResourceDictionary
	{
		sealed partial class CurrentPageTemplate
		{
			internal object LoadDataTemplate()
			{
				global::Telerik.Maui.Controls.RadEntry currentPageEntry;
				global::Microsoft.Maui.Controls.Label totalPagesLabel;
				global::Microsoft.Maui.Controls.HorizontalStackLayout stackLayout;
				global::Microsoft.Maui.Controls.Internals.NameScope nameScope;
				currentPageEntry = new global::Telerik.Maui.Controls.RadEntry();
				totalPagesLabel = new global::Microsoft.Maui.Controls.Label();
				stackLayout = new global::Microsoft.Maui.Controls.HorizontalStackLayout();
				nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
				// Attaching the scope to the returned root lets name lookups on this tree reach
				// the entry registered on the next line.
				global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(stackLayout, nameScope);
				((global::Microsoft.Maui.Controls.Internals.INameScope)nameScope).RegisterName("PART_CurrentPageEntry", currentPageEntry);
				// StyleId takes the part name only when nothing has assigned one already.
				if (currentPageEntry.StyleId == null)
				{
					currentPageEntry.StyleId = "PART_CurrentPageEntry";
				}
				// WinUI gets 4 units of spacing between entry and label, and every other platform
				// gets 2.
				stackLayout.Spacing = global::Microsoft.Maui.Devices.DeviceInfo.Platform == global::Microsoft.Maui.Devices.DevicePlatform.WinUI ? 4 : 2;
				stackLayout.Padding = new global::Microsoft.Maui.Thickness(0, 0, 8, 0);
				// Two-way, so a number typed into the entry is written back to the templated
				// parent's CurrentPageNumber.
				currentPageEntry.SetBinding(global::Telerik.Maui.Controls.RadEntry.TextProperty, new global::Microsoft.Maui.Controls.Binding("CurrentPageNumber", global::Microsoft.Maui.Controls.BindingMode.TwoWay, source: global::Microsoft.Maui.Controls.RelativeBindingSource.TemplatedParent));
				// The entry style is looked up by key in the dictionary held in root.
				currentPageEntry.SetValue(global::Telerik.Maui.Controls.RadCompositeContentView.StyleProperty, ((global::Microsoft.Maui.Controls.ResourceDictionary)root)["PdfViewerNavigateToPageToolbarItemViewEntryStyle"]);
				stackLayout.Children.Add(currentPageEntry);
				// With the "/{0}" format, a TotalPages of 12 displays as "/12", so the row reads
				// as "3/12" beside the entry.
				totalPagesLabel.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding("TotalPages", stringFormat: "/{0}", source: global::Microsoft.Maui.Controls.RelativeBindingSource.TemplatedParent));
				totalPagesLabel.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center;
				totalPagesLabel.VerticalTextAlignment = global::Microsoft.Maui.TextAlignment.Center;
				stackLayout.Children.Add(totalPagesLabel);
				return stackLayout;
			}
		}
	}
}
