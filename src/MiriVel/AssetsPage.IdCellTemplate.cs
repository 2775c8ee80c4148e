/*
 * Builds a data template whose every instance is a single-line, vertically centred label showing
 * the bound item's Id, cut off at the end when too wide.
 */
using Telerik.Maui;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Primitives;
using MIRIVEL.Services;
using Microsoft.Maui;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Controls;
using System.Net.Mail;
using Telerik.Maui.Controls.Compatibility;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;

namespace MIRIVEL
{
    public partial class AssetsPage : ContentPage
    {
        private static Microsoft.Maui.Controls.DataTemplate CreateIdCellTemplate()
        {
            // The factory runs once per instantiation, so each cell gets its own Label instead of
            // sharing one.
            return new Microsoft.Maui.Controls.DataTemplate(() =>
            {
                var idLabel = new Microsoft.Maui.Controls.Label
                {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(3)
                };
                // The "Id" path resolves against the BindingContext each cell receives, so bound
                // items need an Id property.
                idLabel.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, "Id");
                return idLabel;
            });
        }
    }
}
