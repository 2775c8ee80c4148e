/*
 * Builds, in code, the visual tree of the calendar's control template: a two-row grid with a
 * header strip on top and the calendar content below. The header holds a title label and
 * previous/next buttons. Their styles and commands are all bound to properties of the templated
 * parent, so the control the template is applied to supplies the look and navigation behaviour.
 * The content element is registered by name in a name scope attached to the root, so it can be
 * looked up as a named template part.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace Telerik.Theming.Platform.Styles {
    [XamlFilePath("TelerikTheming\\Styles\\Platform\\Calendar.xaml")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Calendar : ResourceDictionary {

        private sealed partial class CalendarControlTemplate {

            /// <summary>
            /// Each call creates a new, independent tree and returns its root grid.
            /// </summary>
            internal object LoadDataTemplate() {
                Grid root = new Grid();
                NameScope scope = new NameScope();
                NameScope.SetNameScope(root, scope);

                root.IsClippedToBounds = true;
                // The Auto row sizes to the header's height, and the Star row gives all remaining
                // height to the calendar content.
                root.RowDefinitions = new RowDefinitionCollection(
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star));
                root.BackgroundColor = Colors.Transparent;

                RadBorder headerBorder = new RadBorder();
                headerBorder.SetBinding(VisualElement.StyleProperty,
                    new Binding("ActualHeaderBorderStyle", source: RelativeBindingSource.TemplatedParent));

                Grid headerGrid = new Grid();
                // The Star column gives the label all width the buttons leave free, and the Auto
                // column sizes to the buttons, keeping them at the right edge.
                headerGrid.ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto));

                Label headerLabel = new Label();
                headerLabel.SetBinding(VisualElement.StyleProperty,
                    new Binding("ActualHeaderLabelStyle", source: RelativeBindingSource.TemplatedParent));
                headerLabel.BackgroundColor = Colors.Transparent;
                headerLabel.AutomationId = "RadCalendarHeader";

                // Tapping the header text runs the parent's NavigateToUpperViewCommand.
                TapGestureRecognizer headerTap = new TapGestureRecognizer();
                headerTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("NavigateToUpperViewCommand", source: RelativeBindingSource.TemplatedParent));
                headerLabel.GestureRecognizers.Add(headerTap);
                headerGrid.Children.Add(headerLabel);

                HorizontalStackLayout navigationButtons = new HorizontalStackLayout();
                // Placing the buttons in column 1 puts them in the Auto column, beside the label
                // in column 0.
                Grid.SetColumn(navigationButtons, 1);

                Button previousButton = new Button();
                previousButton.SetBinding(VisualElement.StyleProperty,
                    new Binding("ActualNavigateToPreviousViewButtonStyle", source: RelativeBindingSource.TemplatedParent));
                previousButton.SetBinding(Button.CommandProperty,
                    new Binding("NavigateToPreviousViewCommand", source: RelativeBindingSource.TemplatedParent));
                previousButton.AutomationId = "RadCalendarPreviousViewButton";
                navigationButtons.Children.Add(previousButton);

                Button nextButton = new Button();
                nextButton.SetBinding(VisualElement.StyleProperty,
                    new Binding("ActualNavigateToNextViewButtonStyle", source: RelativeBindingSource.TemplatedParent));
                nextButton.SetBinding(Button.CommandProperty,
                    new Binding("NavigateToNextViewCommand", source: RelativeBindingSource.TemplatedParent));
                nextButton.AutomationId = "RadCalendarNextViewButton";
                navigationButtons.Children.Add(nextButton);

                headerGrid.Children.Add(navigationButtons);
                headerBorder.Content = headerGrid;
                root.Children.Add(headerBorder);

                RadCalendarContent calendarContent = new RadCalendarContent();
                scope.RegisterName("PART_CalendarContent", calendarContent);
                // StyleId is assigned only when it is null, so a value that is already set is
                // kept.
                if (calendarContent.StyleId == null) {
                    calendarContent.StyleId = "PART_CalendarContent";
                }
                Grid.SetRow(calendarContent, 1);
                // The content's horizontal and vertical layout options follow the templated
                // parent's options instead of this element's own defaults.
                calendarContent.SetBinding(View.HorizontalOptionsProperty,
                    new Binding("HorizontalOptions", source: RelativeBindingSource.TemplatedParent));
                calendarContent.SetBinding(View.VerticalOptionsProperty,
                    new Binding("VerticalOptions", source: RelativeBindingSource.TemplatedParent));
                calendarContent.AutomationId = "RadCalendarContent";
                root.Children.Add(calendarContent);

                return root;
            }
        }
    }
}
