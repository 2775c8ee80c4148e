/*
 * Builds, in code, the content of a Telerik scheduler dialog that previews one appointment. It
 * shows a top bar with back and edit buttons around the subject, a block of detail labels, and a
 * delete button at the bottom. The template property returns a new ControlTemplate on every read,
 * and each use of that template builds a fresh visual tree. All bindings are relative paths that
 * resolve against the dialog's binding context. Styles and colours come from FindStaticResource,
 * taps run commands through CreateTapGestureRecognizer, and hover is handled by
 * CreatePointerGestureRecognizer.
 */
using Telerik.Maui.Controls.Scheduler;

namespace MIRIVEL;


/// <summary>
/// Page for managing user reservations.
/// </summary>
public partial class ReservationsPage : ContentPage
{
    /// <summary>
    /// ControlTemplate for required update calendar item.
    /// </summary>
    ControlTemplate reqUpdateEditCalendarItemTemplate => new ControlTemplate(() =>
    {
        // The rows are a fixed 45-unit top bar, the auto-sized details, a star row and an
        // auto-sized bottom bar; nothing is placed in the star row, so it takes the spare height
        // and pushes the delete bar to the bottom edge.
        Grid grid = new Grid()
        {
            RowDefinitions =
            {
                new RowDefinition() { Height = new GridLength(45) },
                new RowDefinition() { Height = GridLength.Auto },
                new RowDefinition() { Height = GridLength.Star },
                new RowDefinition() { Height = GridLength.Auto }
            },
            Padding = new Thickness(0, 8, 0, 0),
            BackgroundColor = (Color)FindStaticResource("myGridMainBg")
        };
        // The root takes the templated parent's BindingContext, so paths such as "Duration" and
        // "Occurrence.Appointment.Subject" resolve against the object the dialog is bound to.
        grid.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: RelativeBindingSource.TemplatedParent));
        // The back button and the edit button are auto-sized, and the subject takes whatever width
        // is left between them.
        Grid calendarItemTopBar = new Grid()
        {
            ColumnDefinitions =
            {
                new ColumnDefinition() { Width = GridLength.Auto },
                new ColumnDefinition() { Width = GridLength.Star },
                new ColumnDefinition() { Width = GridLength.Auto }
            }
        };
        
        // The back button defaults to column 0; both this layout and its image carry a tap bound
        // to BackCommand, so a tap on the icon or on the rest of the 60-unit minimum width runs
        // the command.
        StackLayout stackLayoutCloseEdit = new StackLayout()
        {
            MinimumWidthRequest = 60,
            HorizontalOptions = LayoutOptions.Start,
            StyleId = "StackLayoutUpdateEdit",
            GestureRecognizers = { CreateTapGestureRecognizer("BackCommand") }
        };
        stackLayoutCloseEdit.Children.Add(new Image()
        {
            Source = ImageSource.FromFile("back.png"),
            HeightRequest = 25,
            GestureRecognizers =
            {
                CreateTapGestureRecognizer("BackCommand"),
                CreatePointerGestureRecognizer()
            }
        }
        );
        calendarItemTopBar.Children.Add(stackLayoutCloseEdit);
        
        // Tail truncation keeps a long subject inside the star column, so it cannot squeeze the
        // edit button out of column 2.
        Label subjectLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile"),
            FontAttributes = FontAttributes.Bold,
            LineBreakMode = LineBreakMode.TailTruncation,
            VerticalOptions = LayoutOptions.Center
        };
        Grid.SetColumn(subjectLabel, 1);
        subjectLabel.SetBinding(Label.TextProperty, new Binding("Occurrence.Appointment.Subject"));
        calendarItemTopBar.Children.Add(subjectLabel);
        
        StackLayout stackLayoutEdit = new StackLayout()
        {
            MinimumWidthRequest = 60,
            HorizontalOptions = LayoutOptions.Start,
            GestureRecognizers = { CreateTapGestureRecognizer("EditCommand") }
        };
        Grid.SetColumn(stackLayoutEdit, 2);
        stackLayoutEdit.Children.Add(new Image()
           {
               Source = ImageSource.FromFile("rentals_edit.png"),
               HeightRequest = 25,
               GestureRecognizers =
               {
                   CreateTapGestureRecognizer("EditCommand"),
                   CreatePointerGestureRecognizer()
               }
           });
        
        calendarItemTopBar.Children.Add(stackLayoutEdit);     

        grid.Children.Add(calendarItemTopBar);

        // There are five auto rows, one for each detail label in rows 0 to 4; the 16-unit side
        // padding indents them from the top bar.
        Grid calendarItemGuestsGrid = new Grid()
        {
            RowDefinitions =
            {
                new RowDefinition() { Height = GridLength.Auto },
                new RowDefinition() { Height = GridLength.Auto },
                new RowDefinition() { Height = GridLength.Auto },
                new RowDefinition() { Height = GridLength.Auto },
                new RowDefinition() { Height = GridLength.Auto }
            },
            RowSpacing = 8,
            Padding = new Thickness(16, 10, 16, 0)
        };
        Grid.SetRow(calendarItemGuestsGrid, 1);

        Label durationLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile")
        };
        // Duration, Summary and Description are read from the dialog context itself, while the
        // asset name and email come through Occurrence.Appointment, so the context must expose
        // both levels.
        durationLabel.SetBinding(Label.TextProperty, new Binding("Duration"));
        calendarItemGuestsGrid.Children.Add(durationLabel);

        Label summaryLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile"),
            FontSize = 12
        };
        Grid.SetRow(summaryLabel, 1);
        summaryLabel.SetBinding(Label.TextProperty, new Binding("Summary"));
        calendarItemGuestsGrid.Children.Add(summaryLabel);

        Label assetNameLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile"),
            FontSize = 14
        };
        Grid.SetRow(assetNameLabel, 2);
        assetNameLabel.SetBinding(Label.TextProperty, new Binding("Occurrence.Appointment.AssetName"));
        calendarItemGuestsGrid.Children.Add(assetNameLabel);

        Label emailLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile"),
            FontSize = 14
        };
        Grid.SetRow(emailLabel, 3);
        emailLabel.SetBinding(Label.TextProperty, new Binding("Occurrence.Appointment.Email"));
        calendarItemGuestsGrid.Children.Add(emailLabel);

        Label descriptionLabel = new Label()
        {
            Style = (Style)FindStaticResource("SchedulerDialogLabelStyle_Mobile")
        };
        Grid.SetRow(descriptionLabel, 4);
        descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
        calendarItemGuestsGrid.Children.Add(descriptionLabel);

        grid.Children.Add(calendarItemGuestsGrid);
        
        // The bottom bar sits in row 3 of the root, below the empty star row, and repeats the page
        // background so it reads as one surface with the rest of the dialog.
        Grid bottomGrid = new Grid()
        {
            BackgroundColor = (Color)FindStaticResource("myGridMainBg"),
            Margin = new Thickness(0, 8, 0, 0)
        };
        Grid.SetRow(bottomGrid, 3);
        
        SchedulerBoxView separator = new SchedulerBoxView() { HeightRequest = 1, VerticalOptions = LayoutOptions.Start };
        // A dynamic resource, unlike the one-time lookups, keeps the separator's colour in step if
        // RadBorderColor is replaced at run time.
        separator.SetDynamicResource(SchedulerBoxView.BackgroundColorProperty, "RadBorderColor");
        bottomGrid.Children.Add(separator);

        StackLayout stackLayoutDelete = new StackLayout()
        {
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(10),
            GestureRecognizers = { CreateTapGestureRecognizer("DeleteCommand") }
        };
        Grid.SetRow(stackLayoutDelete, 4);
        stackLayoutDelete.Children.Add(new Image()
        {
            Source = ImageSource.FromFile("trash.png"),
            HeightRequest = 25,
            GestureRecognizers =
            {
                CreateTapGestureRecognizer("DeleteCommand"),
                CreatePointerGestureRecognizer()
            }
        });
        stackLayoutDelete.Children.Add(new Label
        {
            Text = "Delete",
            HorizontalOptions = LayoutOptions.Center,
            FontSize = 12
        });

        bottomGrid.Children.Add(stackLayoutDelete);
        grid.Children.Add(bottomGrid);
        
        // The outer grid is the root of each dialog instance built from the template.
        return grid;
    });

    /// <summary>
    /// Looks a resource up in the page resources, then in the application resources.
    /// </summary>
    object FindStaticResource(string key)
    {
        // Page resources are checked first, so a key defined on this page overrides the
        // application-wide one.
        if (Resources.TryGetValue(key, out object value))
            return value;
        // If there is no current application, the null-conditional yields null and "== true" turns
        // it into false; a key found in neither dictionary therefore returns null, and the casts
        // above then produce a null style or colour.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }

    TapGestureRecognizer CreateTapGestureRecognizer(string commandPath)
    {
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        // The binding has no source, so it resolves against the recognizer's inherited
        // BindingContext; the command path must therefore name a command property on the dialog
        // context.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
        return tapGestureRecognizer;
    }

    PointerGestureRecognizer CreatePointerGestureRecognizer()
    {
        PointerGestureRecognizer pointerGestureRecognizer = new PointerGestureRecognizer();
        // Each call makes a new recognizer and subscribes the page's own handlers, so every icon
        // gets its own hover tracking that feeds the same two methods.
        pointerGestureRecognizer.PointerEntered += OnPointerEntered;
        pointerGestureRecognizer.PointerExited += OnPointerExited;
        return pointerGestureRecognizer;
    }

}
