/*
 * Builds in code the control template for the scheduler's edit-appointment dialog. The template
 * factory makes a three-row grid: a platform-specific header, a scrollable form from
 * CreateEditAppointmentForm, and a Cancel/Save bar from CreateEditAppointmentButtons. The form
 * takes its BindingContext from the templated parent, so most field paths resolve against the
 * dialog's context. The title and asset list are read from the Scheduler's BindingContext instead.
 * Styles, colors and converters are looked up by key through FindResource, which checks page
 * resources before application resources.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace MIRIVEL;

public partial class ReservationsPage : ContentPage
{
	/// <summary>
	/// Resource keys resolved through FindResource; if neither dictionary holds them, the label and
	/// separator styles come back null.
	/// </summary>
	private const string LabelStyleKey = "SchedulerEditAppointmentDialogLabelStyle_Mobile";
	private const string SeparatorStyleKey = "SchedulerDialogSeparatorStyle_Mobile";

	private ControlTemplate CreateEditAppointmentDialogTemplate()
	{
		// The factory runs each time the template is applied, so every dialog instance gets its
		// own freshly built controls.
		return new ControlTemplate(() =>
		{
			var root = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Star),
					new RowDefinition(GridLength.Auto)
				},
				BackgroundColor = (Color)FindResource("myGridMainBg"),
				Padding = new Thickness(0, 0, 0, 0)
			};

			// Both the header and detailBorder sit in row 0, and their IsVisible conditions are
			// opposite, so exactly one shows on any platform.
			var header = new PageHeaderView
			{
				IsVisible = DeviceInfo.Platform != DevicePlatform.WinUI
			};
			Grid.SetRow(header, 0);
			// The source is the Scheduler, so the title comes from the Scheduler's BindingContext
			// rather than the dialog's context.
			header.SetBinding(PageHeaderView.TitleTextProperty, new Binding("BindingContext.TitlePage", source: Scheduler));
			root.Children.Add(header);

			var detailBorder = new Border
			{
				BackgroundColor = new Color(0.1882353f, 0.1882353f, 0.1882353f, 1f),
				IsVisible = DeviceInfo.Platform == DevicePlatform.WinUI,
				Content = new Label
				{
					Text = "Detail",
					TextColor = Colors.White,
					Padding = new Thickness(10),
					FontAttributes = FontAttributes.Bold,
					FontSize = 16
				}
			};
			Grid.SetRow(detailBorder, 0);
			root.Children.Add(detailBorder);

			var scrollView = new ScrollView();
			Grid.SetRow(scrollView, 1);
			scrollView.Content = CreateEditAppointmentForm();
			root.Children.Add(scrollView);

			// No row is set here because CreateEditAppointmentButtons places its grid in row 2
			// itself.
			root.Children.Add(CreateEditAppointmentButtons());
			return root;
		});
	}

	private Grid CreateEditAppointmentForm()
	{
		var form = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star)
			},
			Padding = new Thickness(16, 10, 16, 0)
		};
		// Adds rows 0 to 14 as Auto; the Star row added next becomes index 15 and takes the
		// remaining height.
		for (int i = 0; i < 15; i++)
			form.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
		form.RowDefinitions.Add(new RowDefinition(GridLength.Star));
		// Points the form at the templated parent's BindingContext, which is what paths such as
		// Occurrence.Appointment.Subject and IsReadOnly below resolve against.
		form.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: RelativeBindingSource.TemplatedParent));

		// Name
		AddToGrid(form, CreateLabel("Name", LabelStyleKey), 0);
		var nameEntry = new RadEntry();
		// Through the inverting converter the entry is enabled only while IsReadOnly is false.
		nameEntry.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		nameEntry.SetBinding(RadEntry.TextProperty, new Binding("Occurrence.Appointment.Subject", BindingMode.TwoWay));
		AddToGrid(form, nameEntry, 0, 1);

		// Asset
		AddToGrid(form, CreateLabel("Asset", LabelStyleKey), 1);
		var assetComboBox = new RadComboBox
		{
			DisplayMemberPath = "Name",
			Placeholder = "Select Asset",
			IsFilteringEnabled = true,
			SearchMode = SearchMode.Contains,
			IsEditable = true,
			SearchTextPath = "Name"
		};
		// Choices come from the Scheduler's BindingContext.Assets, while the selection writes back
		// to the appointment; typed text filters to assets whose Name contains it.
		assetComboBox.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("BindingContext.Assets", source: Scheduler));
		assetComboBox.SetBinding(RadComboBox.SelectedItemProperty, new Binding("Occurrence.Appointment.SelectedAsset", BindingMode.TwoWay));
		AddToGrid(form, assetComboBox, 1, 1);

		AddToGrid(form, CreateSeparator(), 2);

		// Email
		AddToGrid(form, CreateLabel("Email", LabelStyleKey), 3);
		var emailEntry = new RadEntry();
		emailEntry.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		emailEntry.SetBinding(RadEntry.TextProperty, new Binding("Occurrence.Appointment.Email", BindingMode.TwoWay));
		AddToGrid(form, emailEntry, 3, 1);

		AddToGrid(form, CreateSeparator(), 4);

		// All day
		AddToGrid(form, CreateLabel(Localize("Scheduler_EditAppointmentDialog_AllDay"), LabelStyleKey), 5);
		var allDaySwitch = new Switch { HorizontalOptions = LayoutOptions.End };
		// The same IsAllDayAppointment value also hides both time pickers.
		allDaySwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsAllDayAppointment", BindingMode.TwoWay));
		allDaySwitch.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		allDaySwitch.SetDynamicResource(VisualElement.StyleProperty, "SchedulerDialogSwitchStyle");
		AddToGrid(form, allDaySwitch, 5, 1);

		AddToGrid(form, CreateSeparator(), 6);

		// Start
		AddToGrid(form, CreateLabel(Localize("Scheduler_EditAppointmentDialog_StartTime"), LabelStyleKey), 7);
		// Like the end row, this layout is bound to IsReadOnly.
		var startLayout = new HorizontalStackLayout
		{
			Spacing = 4,
			HorizontalOptions = LayoutOptions.End,
			IsEnabled = true
		};
		// Once the context resolves, this binding replaces the IsEnabled = true set in the
		// initializer.
		startLayout.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		var startDatePicker = new RadDatePicker
		{
			DisplayStringFormat = "MMMM d, yyyy",
			PickerMode = PickerMode.DropDown
		};
		// Date and time are edited separately: this picker drives ActualStartDate and the time
		// picker drives ActualStartTimeOfDay.
		startDatePicker.SetBinding(RadDatePicker.DateProperty, new Binding("ActualStartDate", BindingMode.TwoWay));
		startLayout.Children.Add(startDatePicker);
		var startTimePicker = new RadTimePicker();
		startTimePicker.SetBinding(RadTimePicker.TimeProperty, new Binding("ActualStartTimeOfDay", BindingMode.TwoWay));
		SetTimePickerWidth(startTimePicker);
		startTimePicker.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsAllDayAppointment"));
		// "H:mm" shows 24-hour time without a leading zero, for example 9:05 or 17:30.
		startTimePicker.SpinnerFormat = "H:mm";
		startTimePicker.PickerMode = PickerMode.DropDown;
		// Minutes are offered in quarter-hour steps: 0, 15, 30 and 45.
		startTimePicker.MinuteStep = 15;
		startLayout.Children.Add(startTimePicker);
		AddToGrid(form, startLayout, 7, 1);

		AddToGrid(form, CreateSeparator(), 8);

		// End
		AddToGrid(form, CreateLabel(Localize("Scheduler_EditAppointmentDialog_EndTime"), LabelStyleKey), 9);
		var endLayout = new HorizontalStackLayout
		{
			Spacing = 4,
			HorizontalOptions = LayoutOptions.End
		};
		endLayout.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		var endDatePicker = new RadDatePicker();
		// One-way bound, so the end date cannot be picked earlier than the current start date.
		endDatePicker.SetBinding(RadDatePicker.MinimumDateProperty, new Binding("ActualStartDate"));
		endDatePicker.SetBinding(RadDatePicker.DateProperty, new Binding("ActualEndDate", BindingMode.TwoWay));
		endDatePicker.DisplayStringFormat = "MMMM d, yyyy";
		endDatePicker.PickerMode = PickerMode.DropDown;
		endLayout.Children.Add(endDatePicker);
		var endTimePicker = new RadTimePicker();
		endTimePicker.SetBinding(RadTimePicker.TimeProperty, new Binding("ActualEndTimeOfDay", BindingMode.TwoWay));
		SetTimePickerWidth(endTimePicker);
		endTimePicker.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsAllDayAppointment"));
		endTimePicker.SpinnerFormat = "H:mm";
		endTimePicker.MinuteStep = 15;
		endTimePicker.PickerMode = PickerMode.DropDown;
		// Limits the earliest selectable end time to MinimumEndTimeOfDay.
		endTimePicker.SetBinding(RadTimePicker.MinimumTimeProperty, new Binding("MinimumEndTimeOfDay", BindingMode.TwoWay));
		endLayout.Children.Add(endTimePicker);
		AddToGrid(form, endLayout, 9, 1);

		AddToGrid(form, CreateSeparator(), 10);

		// Repeat
		var repeatLabel = new Label { Text = (string)Localize("Scheduler_EditAppointmentDialog_Repeat") };
		// The repeat label and combo box are hidden for exception occurrences.
		repeatLabel.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsExceptionOccurrence"));
		repeatLabel.Style = (Style)FindResource(LabelStyleKey);
		AddToGrid(form, repeatLabel, 11);
		var repeatComboBox = new RadComboBox
		{
			HorizontalOptions = LayoutOptions.End,
			IsClearButtonVisible = false
		};
		repeatComboBox.SetBinding(RadComboBox.SelectedItemProperty, new Binding("RepeatOption", BindingMode.TwoWay));
		repeatComboBox.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsExceptionOccurrence"));
		repeatComboBox.SetBinding(VisualElement.IsEnabledProperty, InvertedBinding("IsReadOnly"));
		// The options list comes from RepeatOptions on the dialog context, and the chosen item
		// goes back to RepeatOption.
		repeatComboBox.SetBinding(RadComboBox.ItemsSourceProperty, new Binding("RepeatOptions"));
		AddToGrid(form, repeatComboBox, 11, 1);

		AddToGrid(form, CreateSeparator(), 12);

		// Asset photo
		var photoGrid = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(GridLength.Star)
			}
		};
		var photoLabel = new Label { Text = "Asset Photo", VerticalOptions = LayoutOptions.Center };
		Grid.SetColumn(photoLabel, 0);
		photoGrid.Children.Add(photoLabel);
		var photoImage = new Image
		{
			HeightRequest = 150,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(10),
			Aspect = Aspect.AspectFill
		};
		Grid.SetColumn(photoImage, 1);
		// One-way binding: the image only shows the appointment's PhotoFullUrl and never writes it
		// back.
		photoImage.SetBinding(Image.SourceProperty, new Binding("Occurrence.Appointment.PhotoFullUrl"));
		photoGrid.Children.Add(photoImage);
		// Spans both form columns so the photo grid lays out its own label and image.
		AddToGrid(form, photoGrid, 13, 0, 2);

		// Summary
		var summaryGrid = new Grid();
		summaryGrid.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsExceptionOccurrence"));
		var summaryLabel = new Label();
		// Visibility of the summary is the Summary string passed through the
		// SchedulerStringToBoolConverter resource.
		summaryLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Summary", converter: (IValueConverter)FindResource("SchedulerStringToBoolConverter")));
		summaryLabel.SetBinding(Label.TextProperty, new Binding("Summary"));
		summaryLabel.Style = (Style)FindResource("SchedulerDialogLabelStyle_Mobile");
		summaryLabel.FontSize = 12;
		summaryLabel.Margin = new Thickness(0, 8, 0, 4);
		summaryGrid.Children.Add(summaryLabel);
		AddToGrid(form, summaryGrid, 14, 0, 2);

		var summarySeparator = new SchedulerBoxView();
		summarySeparator.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsExceptionOccurrence"));
		summarySeparator.Style = (Style)FindResource(SeparatorStyleKey);
		AddToGrid(form, summarySeparator, 15);

		// Notes
		var notesEditor = new Editor();
		// Only iOS gets an explicit font size of 17; other platforms keep the default.
		if (DeviceInfo.Platform == DevicePlatform.iOS)
			notesEditor.FontSize = 17;
		notesEditor.SetBinding(Editor.TextProperty, new Binding("Description", BindingMode.TwoWay));
		// Dynamic resources keep the editor's colors in step when those resource values are
		// replaced, for example on a theme change.
		notesEditor.SetDynamicResource(Editor.TextColorProperty, "RadOnAppSurfaceColor");
		notesEditor.VerticalTextAlignment = TextAlignment.Start;
		notesEditor.Placeholder = "Notes";
		notesEditor.SetDynamicResource(Editor.PlaceholderColorProperty, "RadSubtleColor");
		notesEditor.SetDynamicResource(VisualElement.BackgroundColorProperty, "RadAppSurfaceColor");
		AddToGrid(form, notesEditor, 16, 0, 2);

		return form;
	}

	private Grid CreateEditAppointmentButtons()
	{
		var buttons = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star)
			},
			BackgroundColor = (Color)FindResource("myGridMainBg"),
			Margin = new Thickness(0, 8, 0, 0)
		};
		// Puts the button bar in the last, Auto-sized row of the dialog root.
		Grid.SetRow(buttons, 2);

		// The separator has no column span, so it sits at the top of column 0 above the cancel
		// button.
		var separator = new SchedulerBoxView
		{
			Style = (Style)FindResource(SeparatorStyleKey),
			Margin = new Thickness(0),
			VerticalOptions = LayoutOptions.Start
		};
		buttons.Children.Add(separator);

		var cancelButton = CreateImageButton("assets_cancel.png", "Cancel", "CancelCommand");
		Grid.SetColumn(cancelButton, 0);
		buttons.Children.Add(cancelButton);

		var saveButton = CreateImageButton("assets_save.png", "Save", "SaveCommand");
		Grid.SetColumn(saveButton, 1);
		buttons.Children.Add(saveButton);

		return buttons;
	}

	/// <summary>
	/// Builds an image-plus-caption button. The command path is resolved against whatever
	/// BindingContext the layout inherits, so "CancelCommand" and "SaveCommand" must exist there.
	/// </summary>
	private StackLayout CreateImageButton(string imageFile, string text, string commandPath)
	{
		var button = new StackLayout
		{
			HorizontalOptions = LayoutOptions.Center,
			Margin = new Thickness(10)
		};
		// A tap anywhere on the layout runs the bound command.
		var layoutTap = new TapGestureRecognizer();
		layoutTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
		button.GestureRecognizers.Add(layoutTap);

		var image = new Image
		{
			Source = ImageSource.FromFile(imageFile),
			HeightRequest = 25
		};
		// The image carries its own tap recognizer bound to the same command path.
		var imageTap = new TapGestureRecognizer();
		imageTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
		image.GestureRecognizers.Add(imageTap);
		var pointer = new PointerGestureRecognizer();
		// Hovering the image with a pointer raises the page's OnPointerEntered and OnPointerExited
		// handlers.
		pointer.PointerEntered += OnPointerEntered;
		pointer.PointerExited += OnPointerExited;
		image.GestureRecognizers.Add(pointer);
		button.Children.Add(image);

		button.Children.Add(new Label
		{
			Text = text,
			HorizontalOptions = LayoutOptions.Center,
			FontSize = 12
		});
		return button;
	}

	/// <summary>
	/// Takes object so the value returned by Localize can be passed through unchanged; SetValue is
	/// used because the text is not typed as string.
	/// </summary>
	private Label CreateLabel(object text, string styleKey)
	{
		var label = new Label();
		label.SetValue(Label.TextProperty, text);
		label.Style = (Style)FindResource(styleKey);
		return label;
	}

	private SchedulerBoxView CreateSeparator()
	{
		return new SchedulerBoxView { Style = (Style)FindResource(SeparatorStyleKey) };
	}

	/// <summary>
	/// The column span is set only when it is greater than 1, leaving the default span of 1
	/// otherwise; callers pass 2 for full-width rows.
	/// </summary>
	private static void AddToGrid(Grid grid, View view, int row, int column = 0, int columnSpan = 1)
	{
		Grid.SetRow(view, row);
		Grid.SetColumn(view, column);
		if (columnSpan > 1)
			Grid.SetColumnSpan(view, columnSpan);
		grid.Children.Add(view);
	}

	/// <summary>
	/// Android gets a width of 65 and WinUI a width of 100; other platforms keep the picker's own
	/// width.
	/// </summary>
	private static void SetTimePickerWidth(RadTimePicker picker)
	{
		if (DeviceInfo.Platform == DevicePlatform.Android)
			picker.WidthRequest = 65;
		else if (DeviceInfo.Platform == DevicePlatform.WinUI)
			picker.WidthRequest = 100;
	}

	/// <summary>
	/// Each call creates a new Binding on the given path that passes the value through the
	/// SchedulerInvertedBooleanConverter resource.
	/// </summary>
	private Binding InvertedBinding(string path)
	{
		return new Binding(path, converter: (IValueConverter)FindResource("SchedulerInvertedBooleanConverter"));
	}

	/// <summary>
	/// Resolves the key through LocalizeExtension, calling ProvideValue with a null service
	/// provider.
	/// </summary>
	private static object Localize(string key)
	{
		return ((IMarkupExtension)new LocalizeExtension { Text = key }).ProvideValue(null);
	}

	/// <summary>
	/// Page resources are checked first, so a page-level key wins over an application-level one. A
	/// key found in neither returns null, which callers then cast.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
