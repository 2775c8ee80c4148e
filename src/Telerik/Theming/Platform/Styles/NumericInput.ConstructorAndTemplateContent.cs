/*
 * Builds the visual tree for a numeric input control template: a two-column grid with a bordered
 * text input on the left and platform-dependent spin buttons on the right. Every visual property
 * is bound to the templated parent, so the control's own properties drive the border's look and
 * the styles of the text input and buttons. The text input is registered in a name scope on the
 * root so it can be found by name.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices;
#nullable disable
namespace Telerik.Theming.Platform.Styles;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePath("TelerikTheming\\Styles\\Platform\\NumericInput.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class NumericInput: global::Microsoft.Maui.Controls.ResourceDictionary
{
    public
 NumericInput()
    {
this.InitializeComponent();
}

    private Grid CreateNumericInputTemplateContent()
    {
        var root = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
            },
            ColumnSpacing = DeviceInfo.Platform == DevicePlatform.MacCatalyst ? 3.5 : 4,
        };

        // Attaching the scope to the root lets lookups of "PART_TextInput" resolve within this
        // template instance.
        var nameScope = new NameScope();
        NameScope.SetNameScope(root, nameScope);

        var border = new global::Telerik.Maui.Controls.RadBorder();
        border.SetBinding(VisualElement.BackgroundColorProperty, TemplateBinding("BackgroundColor"));
        border.SetBinding(VisualElement.BackgroundProperty, TemplateBinding("Background"));
        border.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderBrushProperty, TemplateBinding("BorderBrush"));
        border.SetBinding(global::Telerik.Maui.Controls.RadBorder.BorderThicknessProperty, TemplateBinding("BorderThickness"));
        // The converter comes from this dictionary's indexer, which throws if the key is missing,
        // so that resource must be loaded before this method runs.
        border.SetBinding(global::Telerik.Maui.Controls.RadBorder.CornerRadiusProperty,
            TemplateBinding("CornerRadius", (IValueConverter)this["CornerRadiusToThicknessConverter"]));

        var textInput = new global::Telerik.Maui.Controls.NumericInputTextInput();
        ((INameScope)nameScope).RegisterName("PART_TextInput", textInput);
        // An existing StyleId is kept, and the part name is only a fallback.
        if (textInput.StyleId == null)
        {
            textInput.StyleId = "PART_TextInput";
        }
        textInput.SetBinding(VisualElement.StyleProperty, TemplateBinding("ActualTextInputStyle"));
        border.Content = textInput;
        root.Children.Add(border);

        View buttons = null;
        // Android and iOS lay out decrease then increase in a row; MacCatalyst stacks increase
        // above decrease; any other platform gets no buttons.
        if (DeviceInfo.Platform == DevicePlatform.Android || DeviceInfo.Platform == DevicePlatform.iOS)
        {
            var stack = new HorizontalStackLayout();
            Grid.SetColumn(stack, 1);
            stack.Children.Add(CreateSpinButton("ActualDecreaseButtonStyle"));
            stack.Children.Add(CreateSpinButton("ActualIncreaseButtonStyle"));
            buttons = stack;
        }
        else if (DeviceInfo.Platform == DevicePlatform.MacCatalyst)
        {
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Star),
                },
            };
            Grid.SetColumn(grid, 1);
            grid.Children.Add(CreateSpinButton("ActualIncreaseButtonStyle"));
            var decreaseButton = CreateSpinButton("ActualDecreaseButtonStyle");
            Grid.SetRow(decreaseButton, 1);
            grid.Children.Add(decreaseButton);
            buttons = grid;
        }

        // When no buttons are built, the Auto column has no content and takes no width.
        if (buttons != null)
        {
            root.Children.Add(buttons);
        }

        return root;
    }

    private static global::Telerik.Maui.Controls.RadTemplatedButton CreateSpinButton(string stylePath)
    {
        var button = new global::Telerik.Maui.Controls.RadTemplatedButton();
        // Each button's style is read from the templated-parent property named by stylePath.
        button.SetBinding(global::Telerik.Maui.Controls.RadButtonBase.StyleProperty, TemplateBinding(stylePath));
        return button;
    }

    private static Binding TemplateBinding(string path, IValueConverter converter = null)
    {
        // The TemplatedParent source resolves the path against the control that applies this
        // template, not the binding context.
        return new Binding(path, converter: converter, source: RelativeBindingSource.TemplatedParent);
    }
}
