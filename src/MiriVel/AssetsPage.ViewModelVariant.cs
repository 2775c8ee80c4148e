/*
 * Sets up an asset page whose binding context is an AssetPageModels built from the API base URL,
 * rejects a reversed date range when the filter button is clicked, and builds a detail-row
 * template in code. Each row shows a field name and either its text value or, when the field's
 * Field is "Photo_url", a hoverable preview image. Tapping the preview takes a numeric ID from the
 * image file name and opens a photo dialog that loads that ID from the API. Template colours and
 * converters come from FindResource, which checks page resources before application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using MIRIVEL.HelperClasses;
using MIRIVEL.ViewModels;
using System;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.System;

namespace MIRIVEL;

public partial class AssetsPage : ContentPage
{
    public AssetsPage()
    {
        InitializeComponent();
        // The handlers later cast BindingContext back to this type, so replacing it with another
        // object makes the filter handler do nothing.
        var viewModel = new AssetPageModels(ApiServices.BaseUrl);
        BindingContext = viewModel;
    }

    private async void OnApplyFilterClicked(object sender, EventArgs e)
    {
        var viewModel = BindingContext as AssetPageModels;
        if (viewModel == null) return;

        // Validate date range if applicable
        if (viewModel.UseDateRange && viewModel.StartDate > viewModel.EndDate)
        {
            // Reached only when the range is enabled and the start is later than the end; equal
            // start and end dates pass.
            await DisplayAlert("Invalid Date Range", "Start date must be before end date.", "OK");
            return;
        }

     
    }

    private async void OnImageTapped(object sender, EventArgs e)
    {
        // Only file-based sources are handled, so a preview whose converter produced a URI or
        // stream source ignores taps.
        if (sender is Image image && image.Source is FileImageSource source)
        {
            // A file such as "42.png" gives "42" and photoId 42; a non-numeric name fails to
            // parse, leaves 0 and is skipped by the check below, as are negative IDs.
            var fileName = System.IO.Path.GetFileNameWithoutExtension(source.File);
            int.TryParse(fileName, out int photoId);

            if (photoId > 0)
            {
                // 1. Create the Source and Display
                var mediaSource = $"{ApiServices.BaseUrl}/api/PhotoDocuments/show/{photoId}";
                // The dialog loads the photo from the show endpoint for this ID, not from the file
                // that was tapped.
                var photoDisplay = new HelperClasses.PhotoDisplayPage(mediaSource);

                // 2. Set the Modality so tapping outside the dialog closes it (on WinUI/Android)
                photoDisplay.Modal = false;

                // 3. Launch
                await photoDisplay.ShowCentered(this);
            }
        }
    }

    /// <summary>
    /// Hover raises opacity to 1.0 and leaving lowers it to 0.8, so the preview is dimmed until the
    /// pointer first enters.
    /// </summary>
    private void OnPointerEntered(object sender, PointerEventArgs e)
    {
        if (sender is VisualElement ve)
            ve.Opacity = 1.0; // Make it vivid
    }

    private void OnPointerExited(object sender, PointerEventArgs e)
    {
        if (sender is VisualElement ve)
            ve.Opacity = 0.8; // Return to normal
    }

    // Row template for a single detail field: name, value or photo preview with zoom icon
    private DataTemplate CreateFieldRowTemplate()
    {
        // The factory runs once per displayed item, so each row gets its own controls and its own
        // gesture recognizers wired to this page's handlers.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(160)),
                    new ColumnDefinition(new GridLength(200))
                },
                Padding = new Thickness(2)
            };

            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(2)
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Field.Name"));
            Grid.SetColumn(nameLabel, 0);
            nameLabel.SetValue(Label.TextColorProperty, FindResource("myGridRowDetailLabel"));
            grid.Children.Add(nameLabel);

            var textLabel = new Label
            {
                StyleId = "TextLabel",
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(2)
            };
            textLabel.SetBinding(Label.TextProperty, new Binding("Field.Value"));
            textLabel.SetValue(Label.TextColorProperty, FindResource("myGridRowDetailValue"));
            Grid.SetColumn(textLabel, 1);
            // Hides the text for photo fields so the text label and the image grid, which share
            // column 1, never show together.
            textLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Field.Field"),
                Value = "Photo_url",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            grid.Children.Add(textLabel);

            var imageGrid = new Grid
            {
                MaximumHeightRequest = 80,
                HorizontalOptions = LayoutOptions.Start
            };
            // Same column as the text label; the triggers decide which of the two is visible.
            Grid.SetColumn(imageGrid, 1);

            var imagePreview = new Image
            {
                StyleId = "ImagePreview",
                HeightRequest = 80,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            // If the converter resource is missing, the cast yields null and the raw value is
            // bound without conversion.
            imagePreview.SetBinding(Image.SourceProperty,
                new Binding("Field.Value", converter: FindResource("ImageUrlConverter") as IValueConverter));
            // Hidden by default; the trigger below shows it only when Field.Field equals
            // "Photo_url".
            imagePreview.IsVisible = false;
            imagePreview.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("Field.Field"),
                Value = "Photo_url",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += OnImageTapped;
            imagePreview.GestureRecognizers.Add(tapGesture);

            var pointerGesture = new PointerGestureRecognizer();
            pointerGesture.PointerEntered += OnPointerEntered;
            pointerGesture.PointerExited += OnPointerExited;
            imagePreview.GestureRecognizers.Add(pointerGesture);
            imageGrid.Children.Add(imagePreview);

            // InputTransparent lets taps and hover pass through the icon to the preview
            // underneath.
            var zoomIcon = new Image
            {
                Source = ImageSource.FromFile("zoom_image.png"),
                HeightRequest = 10,
                WidthRequest = 10,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 5, 5, 0),
                InputTransparent = true
            };
            // The converter decides visibility from both the field name and its value.
            var zoomVisibility = new MultiBinding
            {
                Converter = FindResource("ZoomIconVisibilityConverter") as IMultiValueConverter,
                Bindings =
                {
                    new Binding("Field.Field"),
                    new Binding("Field.Value")
                }
            };
            zoomIcon.SetBinding(VisualElement.IsVisibleProperty, zoomVisibility);
            imageGrid.Children.Add(zoomIcon);

            grid.Children.Add(imageGrid);
            return grid;
        });
    }

    /// <summary>
    /// Page resources take priority over application resources; null is returned when neither has
    /// the key, so callers' casts yield null too.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
