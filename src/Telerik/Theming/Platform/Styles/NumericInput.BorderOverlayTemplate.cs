/*
 * Builds the visual tree of a numeric input template in code: a root grid holding a two-column
 * content grid and a border layered over it. The text input fills the star column, and a
 * horizontal stack with the decrease and increase buttons sits in the auto column. Nearly every
 * visual value is bound to the templated parent, so the tree's look follows the control that
 * applies the template. The text input is registered under "PART_TextInput" in a name scope
 * attached to the root grid.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NumericInput : ResourceDictionary
    {
        internal object LoadDataTemplate()
        {
            Grid rootGrid = new Grid();
            NameScope nameScope = new NameScope();
            NameScope.SetNameScope(rootGrid, nameScope);

            rootGrid.SetBinding(VisualElement.BackgroundColorProperty, TemplatedParentBinding("BackgroundColor"));
            rootGrid.SetBinding(VisualElement.BackgroundProperty, TemplatedParentBinding("Background"));
            rootGrid.SetBinding(ViewUtils.CornerRadiusProperty, TemplatedParentBinding("CornerRadius"));

            Grid contentGrid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto))
            };

            NumericInputTextInput textInput = new NumericInputTextInput();
            ((INameScope)nameScope).RegisterName("PART_TextInput", textInput);
            // An existing StyleId is kept; the part name is only a fallback.
            if (textInput.StyleId == null)
            {
                textInput.StyleId = "PART_TextInput";
            }
            textInput.SetBinding(VisualElement.StyleProperty, TemplatedParentBinding("ActualTextInputStyle"));
            contentGrid.Children.Add(textInput);

            HorizontalStackLayout buttonsLayout = new HorizontalStackLayout();
            // Column 1 is the Auto column, so the buttons take their own width and the text input
            // gets the rest.
            Grid.SetColumn(buttonsLayout, 1);

            RadTemplatedButton decreaseButton = new RadTemplatedButton();
            decreaseButton.SetBinding(RadButtonBase.StyleProperty, TemplatedParentBinding("ActualDecreaseButtonStyle"));
            // Adding decrease before increase puts it first in the horizontal stack.
            buttonsLayout.Children.Add(decreaseButton);

            RadTemplatedButton increaseButton = new RadTemplatedButton();
            increaseButton.SetBinding(RadButtonBase.StyleProperty, TemplatedParentBinding("ActualIncreaseButtonStyle"));
            buttonsLayout.Children.Add(increaseButton);

            contentGrid.Children.Add(buttonsLayout);
            rootGrid.Children.Add(contentGrid);

            // Added last, the border draws over the content; InputTransparent lets touches reach
            // the input and buttons beneath it.
            RadBorder border = new RadBorder
            {
                InputTransparent = true,
                BackgroundColor = Colors.Transparent
            };
            border.SetBinding(RadBorder.BorderBrushProperty, TemplatedParentBinding("BorderBrush"));
            border.SetBinding(RadBorder.BorderThicknessProperty, TemplatedParentBinding("BorderThickness"));
            // The converter comes from this dictionary's indexer, so the key must be present when
            // the template loads or the lookup throws.
            border.SetBinding(RadBorder.CornerRadiusProperty, new Binding(
                "CornerRadius",
                converter: (IValueConverter)this["CornerRadiusToThicknessConverter"],
                source: RelativeBindingSource.TemplatedParent));
            rootGrid.Children.Add(border);

            return rootGrid;
        }

        private static Binding TemplatedParentBinding(string path)
        {
            return new Binding(path, source: RelativeBindingSource.TemplatedParent);
        }
    }
}
