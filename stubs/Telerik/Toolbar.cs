// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadToolbar, the toolbars of the PDF viewer and the rich text editor, and the views of toolbar
// items that the theme styles (Toolbar.xaml, PdfViewer.xaml), and the items that the PDF viewer's
// search bar template (Platform PdfViewer) puts in its toolbar.

using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Telerik.Maui.Controls
{
    /// <summary>An item of a RadToolbar.</summary>
    public abstract class RadToolbarItem : Element
    {
    }

    /// <summary>A bar of items. Items is its content: items written inside it in XAML go there.</summary>
    [ContentProperty(nameof(Items))]
    public class RadToolbar : View
    {
        public static readonly BindableProperty BorderBrushProperty =
            BindableProperty.Create(nameof(BorderBrush), typeof(Brush), typeof(RadToolbar), null);

        public static readonly BindableProperty ContentPaddingProperty =
            BindableProperty.Create(nameof(ContentPadding), typeof(Thickness), typeof(RadToolbar), new Thickness(0));

        public static readonly BindableProperty OverflowMenuButtonStyleProperty =
            BindableProperty.Create(nameof(OverflowMenuButtonStyle), typeof(Style), typeof(RadToolbar), null);

        public static readonly BindableProperty BackNavigationButtonStyleProperty =
            BindableProperty.Create(nameof(BackNavigationButtonStyle), typeof(Style), typeof(RadToolbar), null);

        public static readonly BindableProperty ScrollForwardButtonStyleProperty =
            BindableProperty.Create(nameof(ScrollForwardButtonStyle), typeof(Style), typeof(RadToolbar), null);

        public static readonly BindableProperty ScrollBackwardButtonStyleProperty =
            BindableProperty.Create(nameof(ScrollBackwardButtonStyle), typeof(Style), typeof(RadToolbar), null);

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(ToolbarOrientation), typeof(RadToolbar), ToolbarOrientation.Horizontal);

        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(RadToolbar), 0d);

        readonly ObservableCollection<RadToolbarItem> _items = new();

        public RadToolbar()
        {
            _items.CollectionChanged += OnItemsChanged;
        }

        public IList<RadToolbarItem> Items => _items;

        public Brush BorderBrush
        {
            get => (Brush)GetValue(BorderBrushProperty);
            set => SetValue(BorderBrushProperty, value);
        }

        public Thickness ContentPadding
        {
            get => (Thickness)GetValue(ContentPaddingProperty);
            set => SetValue(ContentPaddingProperty, value);
        }

        public Style OverflowMenuButtonStyle
        {
            get => (Style)GetValue(OverflowMenuButtonStyleProperty);
            set => SetValue(OverflowMenuButtonStyleProperty, value);
        }

        public Style BackNavigationButtonStyle
        {
            get => (Style)GetValue(BackNavigationButtonStyleProperty);
            set => SetValue(BackNavigationButtonStyleProperty, value);
        }

        public Style ScrollForwardButtonStyle
        {
            get => (Style)GetValue(ScrollForwardButtonStyleProperty);
            set => SetValue(ScrollForwardButtonStyleProperty, value);
        }

        public Style ScrollBackwardButtonStyle
        {
            get => (Style)GetValue(ScrollBackwardButtonStyleProperty);
            set => SetValue(ScrollBackwardButtonStyleProperty, value);
        }

        /// <summary>Whether the items run in a row or in a column.</summary>
        public ToolbarOrientation Orientation
        {
            get => (ToolbarOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public double ItemSpacing
        {
            get => (double)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (RadToolbarItem item in e.OldItems)
                    RemoveLogicalChild(item);
            }
            if (e.NewItems != null)
            {
                foreach (RadToolbarItem item in e.NewItems)
                    AddLogicalChild(item);
            }
        }
    }

    /// <summary>Whether the items of a toolbar run in a row or in a column.</summary>
    public enum ToolbarOrientation
    {
        Horizontal,
        Vertical,
    }

    /// <summary>A toolbar item whose view takes Style.</summary>
    public class ToolbarItem : RadToolbarItem
    {
        public static readonly BindableProperty StyleProperty =
            BindableProperty.Create(nameof(Style), typeof(Style), typeof(ToolbarItem), null);

        public Style Style
        {
            get => (Style)GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }
    }

    /// <summary>An item that shows a text and an image.</summary>
    public class LabelToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(LabelToolbarItem), null);

        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(LabelToolbarItem), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
    }

    /// <summary>A label item that runs Command when tapped (the stand-in has no display to tap).</summary>
    public class ButtonToolbarItem : LabelToolbarItem
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand), typeof(ButtonToolbarItem), null);

        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
    }

    /// <summary>An item that holds an entry; Text is the entry's text.</summary>
    public class EntryToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(EntryToolbarItem), null);

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }

    /// <summary>An item that holds a busy indicator, running while IsBusy is true.</summary>
    public class BusyIndicatorToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsBusyProperty =
            BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(BusyIndicatorToolbarItem), false);

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }
    }

    /// <summary>A separator line between items.</summary>
    public class SeparatorToolbarItem : ToolbarItem
    {
    }

    /// <summary>Fits the page width to the viewer (a display action; the stand-in has no display).</summary>
    public class PdfViewerFitToWidthToolbarItem : RadToolbarItem
    {
    }

    /// <summary>Zooms the viewer in (a display action; the stand-in has no display).</summary>
    public class PdfViewerZoomInToolbarItem : RadToolbarItem
    {
    }

    /// <summary>Zooms the viewer out (a display action; the stand-in has no display).</summary>
    public class PdfViewerZoomOutToolbarItem : RadToolbarItem
    {
    }

    /// <summary>Scrolls to the previous page (a display action; the stand-in has no display).</summary>
    public class PdfViewerNavigateToPreviousPageToolbarItem : RadToolbarItem
    {
    }

    /// <summary>Scrolls to the next page (a display action; the stand-in has no display).</summary>
    public class PdfViewerNavigateToNextPageToolbarItem : RadToolbarItem
    {
    }

    /// <summary>The formatting toolbar of a RadRichTextEditor.</summary>
    public class RadRichTextEditorToolbar : RadToolbar
    {
        public static readonly BindableProperty RichTextEditorProperty =
            BindableProperty.Create(nameof(RichTextEditor), typeof(RadRichTextEditor), typeof(RadRichTextEditorToolbar), null);

        public RadRichTextEditor RichTextEditor
        {
            get => (RadRichTextEditor)GetValue(RichTextEditorProperty);
            set => SetValue(RichTextEditorProperty, value);
        }
    }

    /// <summary>Shows a label item of a toolbar: its image and text.</summary>
    public class LabelToolbarItemView : RadBorderContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(LabelToolbarItemView), null);

        public static readonly BindableProperty DisplayOptionsProperty =
            BindableProperty.Create(nameof(DisplayOptions), typeof(ToolbarItemDisplayOptions), typeof(LabelToolbarItemView), ToolbarItemDisplayOptions.Image | ToolbarItemDisplayOptions.Text);

        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(LabelToolbarItemView), TextAlignment.Start);

        public static readonly BindableProperty ImageSpacingProperty =
            BindableProperty.Create(nameof(ImageSpacing), typeof(double), typeof(LabelToolbarItemView), 0d);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double ImageSpacing
        {
            get => (double)GetValue(ImageSpacingProperty);
            set => SetValue(ImageSpacingProperty, value);
        }

        public ToolbarItemDisplayOptions DisplayOptions
        {
            get => (ToolbarItemDisplayOptions)GetValue(DisplayOptionsProperty);
            set => SetValue(DisplayOptionsProperty, value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }
    }

    /// <summary>What a toolbar item view shows: its image, its text or both.</summary>
    [Flags]
    public enum ToolbarItemDisplayOptions
    {
        None = 0,
        Image = 1,
        Text = 2,
    }

    /// <summary>Shows a button item of a toolbar: its image and text inside a border.</summary>
    public class ButtonToolbarItemView : RadBorderContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ButtonToolbarItemView), null);

        public static readonly BindableProperty ImageSpacingProperty =
            BindableProperty.Create(nameof(ImageSpacing), typeof(double), typeof(ButtonToolbarItemView), 0d);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double ImageSpacing
        {
            get => (double)GetValue(ImageSpacingProperty);
            set => SetValue(ImageSpacingProperty, value);
        }
    }

    /// <summary>Shows a button item that opens a nested set of items.</summary>
    public class NavigationButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows the button that goes back from a nested set of items.</summary>
    public class BackNavigationButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows a button item that opens an options panel.</summary>
    public class OptionsButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows the button that scrolls the items forward.</summary>
    public class ScrollForwardButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows the button that scrolls the items backward.</summary>
    public class ScrollBackwardButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows a button item that can be selected.</summary>
    public class SelectableButtonToolbarItemView : ButtonToolbarItemView
    {
    }

    /// <summary>Shows a selectable button item of which one in its group is selected.</summary>
    public class RadioButtonToolbarItemView : SelectableButtonToolbarItemView
    {
    }

    /// <summary>Shows a button item that toggles on and off.</summary>
    public class ToggleButtonToolbarItemView : SelectableButtonToolbarItemView
    {
    }

    /// <summary>Shows a button item that opens a drop-down.</summary>
    public class DropDownButtonToolbarItemView : ButtonToolbarItemView
    {
        public static readonly BindableProperty IsDropDownIndicatorVisibleProperty =
            BindableProperty.Create(nameof(IsDropDownIndicatorVisible), typeof(bool), typeof(DropDownButtonToolbarItemView), true);

        public bool IsDropDownIndicatorVisible
        {
            get => (bool)GetValue(IsDropDownIndicatorVisibleProperty);
            set => SetValue(IsDropDownIndicatorVisibleProperty, value);
        }
    }

    /// <summary>Shows a button item that opens a list to pick from.</summary>
    public class ListPickerButtonToolbarItemView : DropDownButtonToolbarItemView
    {
    }

    /// <summary>Shows a button item with a separate part that opens a drop-down.</summary>
    public class SplitButtonToolbarItemView : DropDownButtonToolbarItemView
    {
    }

    /// <summary>Shows the button that opens the items that do not fit; DropDownContentStyle styles that menu.</summary>
    public class OverflowMenuButtonToolbarItemView : DropDownButtonToolbarItemView
    {
        public static readonly BindableProperty DropDownContentStyleProperty =
            BindableProperty.Create(nameof(DropDownContentStyle), typeof(Style), typeof(OverflowMenuButtonToolbarItemView), null);

        public Style DropDownContentStyle
        {
            get => (Style)GetValue(DropDownContentStyleProperty);
            set => SetValue(DropDownContentStyleProperty, value);
        }
    }

    /// <summary>The arrow part of a drop-down button item.</summary>
    public class DropDownButtonToolbarItemViewIndicator : ButtonToolbarItemView
    {
    }

    /// <summary>The arrow part of a split button item.</summary>
    public class SplitButtonToolbarItemViewIndicator : ButtonToolbarItemView
    {
    }

    /// <summary>The drop-down opened by a drop-down button item.</summary>
    public class DropDownButtonToolbarItemViewContent : RadBorderContentView
    {
    }

    /// <summary>The list opened by a list-picker button item.</summary>
    public class ListPickerButtonToolbarItemViewContent : DropDownButtonToolbarItemViewContent
    {
    }

    /// <summary>The menu opened by a drop-down menu button item.</summary>
    public class DropDownMenuButtonToolbarItemViewContent : DropDownButtonToolbarItemViewContent
    {
    }

    /// <summary>Shows a separator line between toolbar items.</summary>
    public class SeparatorToolbarItemView : RadBorderContentView
    {
    }

    /// <summary>Shows a group of toolbar items inside a border.</summary>
    public class GroupToolbarItemView : RadBorderContentView
    {
    }

    /// <summary>The panel opened by an options button item.</summary>
    public class RadToolbarOptionsPanel : RadBorderContentView
    {
    }

    /// <summary>One entry of a toolbar list or menu.</summary>
    public class ToolbarListItemView : ContentView
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ToolbarListItemView), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }

    /// <summary>Shows an entry item of a toolbar; EntryStyle styles its RadEntry.</summary>
    public class EntryToolbarItemView : RadBorderContentView
    {
        public static readonly BindableProperty EntryStyleProperty =
            BindableProperty.Create(nameof(EntryStyle), typeof(Style), typeof(EntryToolbarItemView), null);

        public Style EntryStyle
        {
            get => (Style)GetValue(EntryStyleProperty);
            set => SetValue(EntryStyleProperty, value);
        }
    }

    /// <summary>Shows a slider item of a toolbar.</summary>
    public class SliderToolbarItemView : ContentView
    {
    }
}

namespace Telerik.Maui.Controls.PdfViewer
{
    /// <summary>The toolbar of a RadPdfViewer; its items act on PdfViewer.</summary>
    public class RadPdfViewerToolbar : RadToolbar
    {
        public static readonly BindableProperty PdfViewerProperty =
            BindableProperty.Create(nameof(PdfViewer), typeof(RadPdfViewer), typeof(RadPdfViewerToolbar), null);

        public RadPdfViewer PdfViewer
        {
            get => (RadPdfViewer)GetValue(PdfViewerProperty);
            set => SetValue(PdfViewerProperty, value);
        }
    }

    /// <summary>The toolbar of the menu shown over a text selection; MenuItems are its items.</summary>
    public class PdfViewerSelectionMenuToolbar : RadToolbar
    {
        public static readonly BindableProperty MenuItemsProperty =
            BindableProperty.Create(nameof(MenuItems), typeof(IList<RadToolbarItem>), typeof(PdfViewerSelectionMenuToolbar), null);

        public IList<RadToolbarItem> MenuItems
        {
            get => (IList<RadToolbarItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }
    }

    /// <summary>The entry of the search bar, holding the searched text.</summary>
    public class PdfViewerSearchEntryToolbarItem : EntryToolbarItem
    {
    }

    /// <summary>The busy indicator of the search bar.</summary>
    public class PdfViewerSearchBusyIndicatorToolbarItem : BusyIndicatorToolbarItem
    {
    }

    /// <summary>Goes to the previous search result (a display action; the stand-in has no display).</summary>
    public class PdfViewerNavigateToPreviousSearchResultToolbarItem : ButtonToolbarItem
    {
    }

    /// <summary>Goes to the next search result (a display action; the stand-in has no display).</summary>
    public class PdfViewerNavigateToNextSearchResultToolbarItem : ButtonToolbarItem
    {
    }
}
