using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Storage;
using Newtonsoft.Json.Linq;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.ApplicationModel.DataTransfer; // Required for Clipboard

#if ANDROID
using Android.Content;
using AndroidX.Core.Content;
using Java.IO;
using Uri = Android.Net.Uri;
#endif

namespace MIRIVEL;

public partial class ClientsPage : ContentPage
{
    private object GetResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            return appValue;
        return null;
    }

    private DataTemplate CreateFieldDetailTemplate()
    {
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(120)),
                    new ColumnDefinition(new GridLength(250))
                },
                Padding = new Thickness(2)
            };

            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);

            // Field name
            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(2)
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Field.Name"));
            nameLabel.SetValue(Grid.ColumnProperty, 0);
            nameLabel.SetValue(Label.TextColorProperty, GetResource("myGridRowDetailLabel"));
            grid.Children.Add(nameLabel);

            // Field value, hidden for image fields
            var valueLabel = new Label
            {
                StyleId = "TextLabel",
                FontAttributes = FontAttributes.Bold,
                Padding = new Thickness(2)
            };
            ((INameScope)nameScope).RegisterName("TextLabel", valueLabel);
            valueLabel.SetBinding(Label.TextProperty, new Binding("Field.Value"));
            valueLabel.SetValue(Label.TextColorProperty, GetResource("myGridRowDetailValue"));
            valueLabel.SetValue(Grid.ColumnProperty, 1);
            valueLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Field.Field"),
                Value = "Photo_url",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            valueLabel.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Field.Field"),
                Value = "Id_image_url",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = false } }
            });
            grid.Children.Add(valueLabel);

            // Image preview with zoom icon
            var imageGrid = new Grid
            {
                MaximumHeightRequest = 80,
                HorizontalOptions = LayoutOptions.Start
            };
            imageGrid.SetValue(Grid.ColumnProperty, 1);

            var imagePreview = new Image
            {
                StyleId = "ImagePreview",
                HeightRequest = 80,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                IsVisible = false
            };
            ((INameScope)nameScope).RegisterName("ImagePreview", imagePreview);
            imagePreview.SetBinding(Image.SourceProperty, new Binding("Field.Value")
            {
                Converter = GetResource("ImageUrlConverter") as IValueConverter
            });
            imagePreview.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("Field.Field"),
                Value = "Photo_url",
                Setters = { new Setter { Property = VisualElement.IsVisibleProperty, Value = true } }
            });
            imagePreview.Triggers.Add(new DataTrigger(typeof(Image))
            {
                Binding = new Binding("Field.Field"),
                Value = "Id_image_url",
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
            zoomIcon.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
            {
                Converter = GetResource("ZoomIconVisibilityConverter") as IMultiValueConverter,
                Bindings =
                {
                    new Binding("Field.Field"),
                    new Binding("Field.Value")
                }
            });
            imageGrid.Children.Add(zoomIcon);

            grid.Children.Add(imageGrid);

            return grid;
        });
    }
}
