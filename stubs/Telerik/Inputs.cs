// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// Input controls: RadEntry, RadCheckBox, RadComboBox, the masked entries (theme: MaskedEntry.xaml)
// and RadNumericInput.

using System.Collections;
using System.Collections.Specialized;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A MAUI Entry (Text, Placeholder, IsPassword, IsReadOnly, Keyboard, TextChanged, Focus... come
    /// from Entry) plus the validation flag that the login and sign-up forms set.
    /// </summary>
    public class RadEntry : Entry
    {
        public static readonly BindableProperty IsValueValidProperty =
            BindableProperty.Create(nameof(IsValueValid), typeof(bool), typeof(RadEntry), true);

        public static readonly BindableProperty ValidationErrorMessageProperty =
            BindableProperty.Create(nameof(ValidationErrorMessage), typeof(string), typeof(RadEntry), null);

        public static readonly BindableProperty ClearButtonStyleProperty =
            BindableProperty.Create(nameof(ClearButtonStyle), typeof(Style), typeof(RadEntry), null);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(Thickness), typeof(RadEntry), new Thickness(0));

        public static readonly BindableProperty ReserveSpaceForErrorViewProperty =
            BindableProperty.Create(nameof(ReserveSpaceForErrorView), typeof(bool), typeof(RadEntry), true);

        /// <summary>false marks the entered value as invalid (the real control then shows an error border).</summary>
        public bool IsValueValid
        {
            get => (bool)GetValue(IsValueValidProperty);
            set => SetValue(IsValueValidProperty, value);
        }

        /// <summary>The message shown under the entry while IsValueValid is false.</summary>
        public string ValidationErrorMessage
        {
            get => (string)GetValue(ValidationErrorMessageProperty);
            set => SetValue(ValidationErrorMessageProperty, value);
        }

        /// <summary>Style of the button that clears the text.</summary>
        public Style ClearButtonStyle
        {
            get => (Style)GetValue(ClearButtonStyleProperty);
            set => SetValue(ClearButtonStyleProperty, value);
        }

        public Thickness CornerRadius
        {
            get => (Thickness)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>false leaves no room under the entry for the error message.</summary>
        public bool ReserveSpaceForErrorView
        {
            get => (bool)GetValue(ReserveSpaceForErrorViewProperty);
            set => SetValue(ReserveSpaceForErrorViewProperty, value);
        }
    }

    /// <summary>
    /// These args carry no data in this stub, unlike Telerik's IsCheckedChangedEventArgs, which
    /// carries the old and new IsChecked values, so a handler must read IsChecked from the sender.
    /// </summary>
    public class IsCheckedChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A check box with three states: IsChecked is true, false or null (indeterminate).
    /// Raises IsCheckedChanged whenever IsChecked changes.
    /// </summary>
    public class RadCheckBox : View
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(RadCheckBox), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadCheckBox)b).IsCheckedChanged?.Invoke(b, new IsCheckedChangedEventArgs()));

        public static readonly BindableProperty LengthProperty =
            BindableProperty.Create(nameof(Length), typeof(double), typeof(RadCheckBox), 16d);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(RadCheckBox), 2d);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(double), typeof(RadCheckBox), 1d);

        public static readonly BindableProperty CheckedColorProperty =
            BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(RadCheckBox), null);

        public static readonly BindableProperty CheckedSymbolColorProperty =
            BindableProperty.Create(nameof(CheckedSymbolColor), typeof(Color), typeof(RadCheckBox), null);

        public static readonly BindableProperty UncheckedColorProperty =
            BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(RadCheckBox), null);

        public static readonly BindableProperty IndeterminateColorProperty =
            BindableProperty.Create(nameof(IndeterminateColor), typeof(Color), typeof(RadCheckBox), null);

        public static readonly BindableProperty IndeterminateSymbolColorProperty =
            BindableProperty.Create(nameof(IndeterminateSymbolColor), typeof(Color), typeof(RadCheckBox), null);

        public static readonly BindableProperty IsAnimatedProperty =
            BindableProperty.Create(nameof(IsAnimated), typeof(bool), typeof(RadCheckBox), true);

        public event EventHandler<IsCheckedChangedEventArgs> IsCheckedChanged;

        public bool? IsChecked
        {
            get => (bool?)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        /// <summary>Side of the box.</summary>
        public double Length
        {
            get => (double)GetValue(LengthProperty);
            set => SetValue(LengthProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public double StrokeWidth
        {
            get => (double)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public Color CheckedColor
        {
            get => (Color)GetValue(CheckedColorProperty);
            set => SetValue(CheckedColorProperty, value);
        }

        public Color CheckedSymbolColor
        {
            get => (Color)GetValue(CheckedSymbolColorProperty);
            set => SetValue(CheckedSymbolColorProperty, value);
        }

        public Color UncheckedColor
        {
            get => (Color)GetValue(UncheckedColorProperty);
            set => SetValue(UncheckedColorProperty, value);
        }

        public Color IndeterminateColor
        {
            get => (Color)GetValue(IndeterminateColorProperty);
            set => SetValue(IndeterminateColorProperty, value);
        }

        public Color IndeterminateSymbolColor
        {
            get => (Color)GetValue(IndeterminateSymbolColorProperty);
            set => SetValue(IndeterminateSymbolColorProperty, value);
        }

        /// <summary>Whether a change of state is animated (the stand-in draws nothing, so this is only kept).</summary>
        public bool IsAnimated
        {
            get => (bool)GetValue(IsAnimatedProperty);
            set => SetValue(IsAnimatedProperty, value);
        }
    }

    public enum SearchMode
    {
        StartsWith,
        StartsWithCaseSensitive,
        Contains,
        ContainsCaseSensitive
    }

    /// <summary>
    /// These args carry no data in this stub, unlike Telerik's, which carry the added and removed
    /// items, so a handler must read SelectedItem or SelectedIndex from the sender.
    /// </summary>
    public class ComboBoxSelectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A drop-down list. Keeps ItemsSource, SelectedItem and SelectedIndex in step and raises
    /// SelectionChanged whenever SelectedItem changes. Replacing ItemsSource clears the selection;
    /// so does removing the selected item from the collection (when it notifies changes).
    /// DisplayMemberPath names the item property shown as the item's text.
    /// </summary>
    public class RadComboBox : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RadComboBox), null,
                propertyChanged: (b, o, n) => ((RadComboBox)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadComboBox), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadComboBox)b).OnSelectedItemChanged());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(RadComboBox), -1, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadComboBox)b).OnSelectedIndexChanged());

        /// <summary>
        /// The path is only stored: the stub shows no item text at all, while Telerik reads this
        /// member of each item to show it.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(RadComboBox), null);

        public static readonly BindableProperty SearchTextPathProperty =
            BindableProperty.Create(nameof(SearchTextPath), typeof(string), typeof(RadComboBox), null);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(RadComboBox), null);

        public static readonly BindableProperty IsEditableProperty =
            BindableProperty.Create(nameof(IsEditable), typeof(bool), typeof(RadComboBox), false);

        /// <summary>
        /// Filtering and SearchMode are only stored here: the stub has no drop-down or text search,
        /// while Telerik uses them to match typed text against items.
        /// </summary>
        public static readonly BindableProperty IsFilteringEnabledProperty =
            BindableProperty.Create(nameof(IsFilteringEnabled), typeof(bool), typeof(RadComboBox), false);

        public static readonly BindableProperty OpenOnFocusProperty =
            BindableProperty.Create(nameof(OpenOnFocus), typeof(bool), typeof(RadComboBox), true);

        public static readonly BindableProperty SearchModeProperty =
            BindableProperty.Create(nameof(SearchMode), typeof(SearchMode), typeof(RadComboBox), SearchMode.StartsWith);

        public static readonly BindableProperty IsClearButtonVisibleProperty =
            BindableProperty.Create(nameof(IsClearButtonVisible), typeof(bool), typeof(RadComboBox), true);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadComboBox), null);

        public static readonly BindableProperty DropDownBackgroundColorProperty =
            BindableProperty.Create(nameof(DropDownBackgroundColor), typeof(Color), typeof(RadComboBox), null);

        public static readonly BindableProperty HighlightTextColorProperty =
            BindableProperty.Create(nameof(HighlightTextColor), typeof(Color), typeof(RadComboBox), null);

        public static readonly BindableProperty DropDownBorderColorProperty =
            BindableProperty.Create(nameof(DropDownBorderColor), typeof(Color), typeof(RadComboBox), null);

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(RadComboBox), null);

        bool _syncing;

        public event EventHandler<ComboBoxSelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>Position of SelectedItem in ItemsSource, or -1.</summary>
        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string SearchTextPath
        {
            get => (string)GetValue(SearchTextPathProperty);
            set => SetValue(SearchTextPathProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public bool IsEditable
        {
            get => (bool)GetValue(IsEditableProperty);
            set => SetValue(IsEditableProperty, value);
        }

        public bool IsFilteringEnabled
        {
            get => (bool)GetValue(IsFilteringEnabledProperty);
            set => SetValue(IsFilteringEnabledProperty, value);
        }

        public bool OpenOnFocus
        {
            get => (bool)GetValue(OpenOnFocusProperty);
            set => SetValue(OpenOnFocusProperty, value);
        }

        public SearchMode SearchMode
        {
            get => (SearchMode)GetValue(SearchModeProperty);
            set => SetValue(SearchModeProperty, value);
        }

        public bool IsClearButtonVisible
        {
            get => (bool)GetValue(IsClearButtonVisibleProperty);
            set => SetValue(IsClearButtonVisibleProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color DropDownBackgroundColor
        {
            get => (Color)GetValue(DropDownBackgroundColorProperty);
            set => SetValue(DropDownBackgroundColorProperty, value);
        }

        public Color HighlightTextColor
        {
            get => (Color)GetValue(HighlightTextColorProperty);
            set => SetValue(HighlightTextColorProperty, value);
        }

        public Color DropDownBorderColor
        {
            get => (Color)GetValue(DropDownBorderColorProperty);
            set => SetValue(DropDownBorderColorProperty, value);
        }

        public Color PlaceholderColor
        {
            get => (Color)GetValue(PlaceholderColorProperty);
            set => SetValue(PlaceholderColorProperty, value);
        }

        void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldNotifier)
                oldNotifier.CollectionChanged -= OnItemsCollectionChanged;
            if (newItems is INotifyCollectionChanged newNotifier)
                newNotifier.CollectionChanged += OnItemsCollectionChanged;

            // A first list may come after a selection made by a binding: that selection stays
            // if the list holds it. A replaced list starts with no selection.
            if (oldItems != null || IndexOf(SelectedItem) < 0)
                SelectedItem = null;
            SyncIndex();
        }

        void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (SelectedItem != null && IndexOf(SelectedItem) < 0)
                SelectedItem = null;
            else
                SyncIndex();
        }

        void OnSelectedItemChanged()
        {
            SyncIndex();
            SelectionChanged?.Invoke(this, new ComboBoxSelectionChangedEventArgs());
        }

        void OnSelectedIndexChanged()
        {
            if (_syncing)
                return;
            int index = SelectedIndex;
            object item = null;
            if (index >= 0 && ItemsSource != null)
                item = ItemsSource.Cast<object>().ElementAtOrDefault(index);
            SelectedItem = item;
            SyncIndex();
        }

        void SyncIndex()
        {
            _syncing = true;
            try
            {
                SelectedIndex = SelectedItem == null ? -1 : IndexOf(SelectedItem);
            }
            finally
            {
                _syncing = false;
            }
        }

        int IndexOf(object item)
        {
            if (item == null || ItemsSource == null)
                return -1;
            int index = 0;
            foreach (var candidate in ItemsSource)
            {
                if (Equals(candidate, item))
                    return index;
                index++;
            }
            return -1;
        }
    }

    /// <summary>
    /// An entry that accepts only text of a given form (a mask); its control template holds a
    /// RadEntry. The kinds below differ in the form they accept.
    /// </summary>
    public class RadMaskedEntryBase : TemplatedView
    {
        /// <summary>
        /// The stub has no mask and checks no text, so any text is accepted, unlike Telerik, where
        /// each masked entry kind refuses text that does not fit its form.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(RadMaskedEntryBase), null);

        public static readonly BindableProperty EntryBackgroundColorProperty =
            BindableProperty.Create(nameof(EntryBackgroundColor), typeof(Color), typeof(RadMaskedEntryBase), null);

        public static readonly BindableProperty ClearButtonStyleProperty =
            BindableProperty.Create(nameof(ClearButtonStyle), typeof(Style), typeof(RadMaskedEntryBase), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color EntryBackgroundColor
        {
            get => (Color)GetValue(EntryBackgroundColorProperty);
            set => SetValue(EntryBackgroundColorProperty, value);
        }

        public Style ClearButtonStyle
        {
            get => (Style)GetValue(ClearButtonStyleProperty);
            set => SetValue(ClearButtonStyleProperty, value);
        }
    }

    /// <summary>Accepts an e-mail address.</summary>
    public class RadEmailMaskedEntry : RadMaskedEntryBase
    {
    }

    /// <summary>Accepts an IP address.</summary>
    public class RadIPMaskedEntry : RadMaskedEntryBase
    {
    }

    /// <summary>Accepts a number.</summary>
    public class RadNumericMaskedEntry : RadMaskedEntryBase
    {
    }

    /// <summary>Accepts text that matches a regular expression.</summary>
    public class RadRegexMaskedEntry : RadMaskedEntryBase
    {
    }

    /// <summary>Accepts text that fits a mask of placeholders.</summary>
    public class RadTextMaskedEntry : RadMaskedEntryBase
    {
    }

    /// <summary>A number entry (theme: the Telerik and Platform ImageEditor resize templates).</summary>
    public class RadNumericInput : View
    {
        /// <summary>
        /// Minimum is only stored: the stub never clamps Value to it, unlike Telerik's
        /// RadNumericInput, which keeps Value within its range.
        /// </summary>
        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(RadNumericInput), 0d);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double?), typeof(RadNumericInput), null, BindingMode.TwoWay);

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }
    }
}
