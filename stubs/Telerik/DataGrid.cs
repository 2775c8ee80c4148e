// Stand-in for Telerik UI for .NET MAUI, written from the app's calls (not from the vendor's code).
// RadDataGrid with its columns, cells, selection event and style targets, and RadTreeDataGrid
// (theme: TreeDataGrid.xaml).

using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Telerik.Maui.Controls.DataGrid;

namespace Telerik.Maui.Controls
{
    /// <summary>
    /// A grid of rows, one per item of ItemsSource, with one cell per column.
    /// <para>
    /// It builds its rows as real views (its Content): a header row of column titles, then for
    /// each item a row whose cells are <see cref="DataGridCell"/>s holding the column's
    /// CellContentTemplate (or, for a text column, a label showing PropertyName), with the item as
    /// BindingContext. A toggle-row-details column shows a "+" button that expands the item's
    /// RowDetailsTemplate under the row ("-" collapses it); unless CanUserExpandMultipleRowDetails,
    /// expanding one row collapses the others. Rows follow collection changes of ItemsSource.
    /// </para>
    /// <para>
    /// Selection: one item at a time, in SelectedItem (a tap on a row selects it). Every change of
    /// SelectedItem raises SelectionChanged with the new item in AddedItems (empty when cleared).
    /// With SelectionUnit Cell the row's item is still what is selected and reported. A new
    /// ItemsSource, or removing the selected item, clears the selection when the item is gone.
    /// </para>
    /// </summary>
    public class RadDataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(RadDataGrid), null,
                propertyChanged: (b, o, n) => ((RadDataGrid)b).OnItemsSourceChanged(o, n));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(RadDataGrid), null, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadDataGrid)b).OnSelectedItemChanged(n));

        public static readonly BindableProperty AutoGenerateColumnsProperty =
            BindableProperty.Create(nameof(AutoGenerateColumns), typeof(bool), typeof(RadDataGrid), true);

        /// <summary>
        /// UserEditMode is stored but never read in this stub, so no cell can be edited, whereas
        /// Telerik's grid lets the user edit cells in the chosen mode.
        /// </summary>
        public static readonly BindableProperty UserEditModeProperty =
            BindableProperty.Create(nameof(UserEditMode), typeof(DataGridUserEditMode), typeof(RadDataGrid), DataGridUserEditMode.Cell);

        public static readonly BindableProperty SelectionUnitProperty =
            BindableProperty.Create(nameof(SelectionUnit), typeof(DataGridSelectionUnit), typeof(RadDataGrid), DataGridSelectionUnit.Row);

        /// <summary>
        /// Stored but never read here, so columns cannot be resized by dragging, unlike Telerik's
        /// grid, which lets the user resize columns when this is true.
        /// </summary>
        public static readonly BindableProperty CanUserResizeColumnsProperty =
            BindableProperty.Create(nameof(CanUserResizeColumns), typeof(bool), typeof(RadDataGrid), false);

        public static readonly BindableProperty CanUserExpandMultipleRowDetailsProperty =
            BindableProperty.Create(nameof(CanUserExpandMultipleRowDetails), typeof(bool), typeof(RadDataGrid), true);

        public static readonly BindableProperty AreRowDetailsFrozenProperty =
            BindableProperty.Create(nameof(AreRowDetailsFrozen), typeof(bool), typeof(RadDataGrid), false);

        public static readonly BindableProperty RowDetailsTemplateProperty =
            BindableProperty.Create(nameof(RowDetailsTemplate), typeof(DataTemplate), typeof(RadDataGrid), null);

        /// <summary>
        /// SelectionStyle and AlternateRowBackgroundStyle are stored but never applied to any row
        /// in this stub, unlike Telerik's grid, which paints the selected row and every second row
        /// with them.
        /// </summary>
        public static readonly BindableProperty SelectionStyleProperty =
            BindableProperty.Create(nameof(SelectionStyle), typeof(Style), typeof(RadDataGrid), null);

        public static readonly BindableProperty AlternateRowBackgroundStyleProperty =
            BindableProperty.Create(nameof(AlternateRowBackgroundStyle), typeof(Style), typeof(RadDataGrid), null);

        readonly ObservableCollection<DataGridColumn> _columns = new();
        /// <summary>
        /// Rows sit in a plain VerticalStackLayout, so this stub neither scrolls nor virtualizes;
        /// it creates a view for every item, unlike Telerik's grid, which scrolls its rows and
        /// creates views only for the visible ones.
        /// </summary>
        readonly VerticalStackLayout _panel = new();
        readonly List<RowView> _rows = new();
        INotifyCollectionChanged _observedItems;

        public RadDataGrid()
        {
            _columns.CollectionChanged += (s, e) => Rebuild();
            Content = _panel;
            Rebuild();
        }

        public event EventHandler<DataGridSelectionChangedEventArgs> SelectionChanged;

        /// <summary>The items, one row each (any IEnumerable).</summary>
        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>The columns, in order.</summary>
        public IList<DataGridColumn> Columns => _columns;

        /// <summary>Kept as set; the stand-in shows only the columns in Columns (the app sets this to false).</summary>
        public bool AutoGenerateColumns
        {
            get => (bool)GetValue(AutoGenerateColumnsProperty);
            set => SetValue(AutoGenerateColumnsProperty, value);
        }

        public DataGridUserEditMode UserEditMode
        {
            get => (DataGridUserEditMode)GetValue(UserEditModeProperty);
            set => SetValue(UserEditModeProperty, value);
        }

        public DataGridSelectionUnit SelectionUnit
        {
            get => (DataGridSelectionUnit)GetValue(SelectionUnitProperty);
            set => SetValue(SelectionUnitProperty, value);
        }

        public bool CanUserResizeColumns
        {
            get => (bool)GetValue(CanUserResizeColumnsProperty);
            set => SetValue(CanUserResizeColumnsProperty, value);
        }

        public bool CanUserExpandMultipleRowDetails
        {
            get => (bool)GetValue(CanUserExpandMultipleRowDetailsProperty);
            set => SetValue(CanUserExpandMultipleRowDetailsProperty, value);
        }

        public bool AreRowDetailsFrozen
        {
            get => (bool)GetValue(AreRowDetailsFrozenProperty);
            set => SetValue(AreRowDetailsFrozenProperty, value);
        }

        /// <summary>Template of the details shown under an expanded row (BindingContext: the row's item).</summary>
        public DataTemplate RowDetailsTemplate
        {
            get => (DataTemplate)GetValue(RowDetailsTemplateProperty);
            set => SetValue(RowDetailsTemplateProperty, value);
        }

        /// <summary>Style (TargetType DataGridRowBackgroundAppearance) of the selected row.</summary>
        public Style SelectionStyle
        {
            get => (Style)GetValue(SelectionStyleProperty);
            set => SetValue(SelectionStyleProperty, value);
        }

        /// <summary>Style (TargetType DataGridRowBackgroundAppearance) of every second row.</summary>
        public Style AlternateRowBackgroundStyle
        {
            get => (Style)GetValue(AlternateRowBackgroundStyleProperty);
            set => SetValue(AlternateRowBackgroundStyleProperty, value);
        }

        void OnItemsSourceChanged(object oldItems, object newItems)
        {
            if (_observedItems != null)
                _observedItems.CollectionChanged -= OnItemsCollectionChanged;
            _observedItems = newItems as INotifyCollectionChanged;
            if (_observedItems != null)
                _observedItems.CollectionChanged += OnItemsCollectionChanged;

            Rebuild();
            ClearSelectionIfGone();
        }

        void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null && e.NewStartingIndex >= 0
                && e.NewStartingIndex <= _rows.Count)
            {
                int index = e.NewStartingIndex;
                foreach (var item in e.NewItems)
                    InsertRow(index++, item);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null && e.OldStartingIndex >= 0
                && e.OldStartingIndex + e.OldItems.Count <= _rows.Count)
            {
                for (int i = 0; i < e.OldItems.Count; i++)
                {
                    _panel.Children.Remove(_rows[e.OldStartingIndex]);
                    _rows.RemoveAt(e.OldStartingIndex);
                }
            }
            else
            {
                Rebuild();
            }
            ClearSelectionIfGone();
        }

        void OnSelectedItemChanged(object newItem)
        {
            var added = newItem == null ? Array.Empty<object>() : new[] { newItem };
            SelectionChanged?.Invoke(this, new DataGridSelectionChangedEventArgs(added));
        }

        void ClearSelectionIfGone()
        {
            var selected = SelectedItem;
            if (selected != null && !Items().Any(item => Equals(item, selected)))
                SelectedItem = null;
        }

        IEnumerable<object> Items()
        {
            if (ItemsSource is IEnumerable items && ItemsSource is not string)
                return items.Cast<object>();
            return Enumerable.Empty<object>();
        }

        void Rebuild()
        {
            _panel.Children.Clear();
            _rows.Clear();

            var header = new Grid();
            AddColumnDefinitions(header);
            for (int i = 0; i < _columns.Count; i++)
            {
                // Headers here are plain bold labels and each column's HeaderStyle is ignored,
                // whereas Telerik's grid applies that style to the column header.
                var title = new Label { Text = _columns[i].HeaderText, FontAttributes = FontAttributes.Bold };
                Grid.SetColumn(title, i);
                header.Children.Add(title);
            }
            _panel.Children.Add(header);

            int index = 0;
            foreach (var item in Items())
                InsertRow(index++, item);
        }

        void InsertRow(int index, object item)
        {
            var row = new RowView(item);
            AddColumnDefinitions(row.Cells);
            for (int i = 0; i < _columns.Count; i++)
            {
                var cell = new DataGridCell(new DataGridRowData(item));
                cell.Content = _columns[i].CreateCellContent(this, cell);
                Grid.SetColumn(cell, i);
                row.Cells.Children.Add(cell);
            }

            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => SelectedItem = item;
            row.Cells.GestureRecognizers.Add(tap);

            _rows.Insert(index, row);
            _panel.Children.Insert(index + 1, row);
        }

        void AddColumnDefinitions(Grid grid)
        {
            foreach (var column in _columns)
            {
                var width = column.Width > 0 ? new GridLength(column.Width) : GridLength.Star;
                grid.ColumnDefinitions.Add(new ColumnDefinition(width));
            }
        }

        internal bool IsRowExpanded(object item)
        {
            return _rows.Any(r => r.Details != null && Equals(r.Item, item));
        }

        /// <summary>Expands the item's row details, or collapses them when shown.</summary>
        internal void ToggleRowDetails(object item)
        {
            var row = _rows.FirstOrDefault(r => Equals(r.Item, item));
            if (row == null)
                return;
            if (row.Details != null)
            {
                row.Collapse();
                return;
            }
            if (!CanUserExpandMultipleRowDetails)
            {
                foreach (var other in _rows)
                    other.Collapse();
            }
            row.Expand(RowDetailsTemplate);
        }

        /// <summary>One row: its cells, and under them the details while expanded.</summary>
        sealed class RowView : VerticalStackLayout
        {
            public RowView(object item)
            {
                Item = item;
                BindingContext = item;
                Children.Add(Cells);
            }

            public object Item { get; }

            public Grid Cells { get; } = new Grid();

            public View Details { get; private set; }

            public void Expand(DataTemplate template)
            {
                if (template is DataTemplateSelector selector)
                    template = selector.SelectTemplate(Item, this);
                Details = template?.CreateContent() as View ?? new ContentView();
                Children.Add(Details);
                UpdateToggles();
            }

            public void Collapse()
            {
                if (Details == null)
                    return;
                Children.Remove(Details);
                Details = null;
                UpdateToggles();
            }

            void UpdateToggles()
            {
                foreach (var cell in Cells.Children.OfType<DataGridCell>())
                {
                    if (cell.Content is RowDetailsToggle toggle)
                        toggle.Text = Details != null ? "-" : "+";
                }
            }
        }
    }

    /// <summary>A RadDataGrid whose rows nest under expandable parent rows.</summary>
    public class RadTreeDataGrid : RadDataGrid
    {
        /// <summary>
        /// In this stub RadTreeDataGrid only adds this style property: its rows are shown flat,
        /// with no nesting and no expand or collapse indicators, unlike Telerik's RadTreeDataGrid,
        /// which nests child items under expandable parent rows.
        /// </summary>
        public static readonly BindableProperty ExpandCollapseIndicatorStyleProperty =
            BindableProperty.Create(nameof(ExpandCollapseIndicatorStyle), typeof(Style), typeof(RadTreeDataGrid), null);

        public Style ExpandCollapseIndicatorStyle
        {
            get => (Style)GetValue(ExpandCollapseIndicatorStyleProperty);
            set => SetValue(ExpandCollapseIndicatorStyleProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.DataGrid
{
    public enum DataGridSelectionUnit
    {
        Row,
        Cell
    }

    public enum DataGridUserEditMode
    {
        None,
        Cell,
        Row
    }

    /// <summary>
    /// Only AddedItems is carried here; Telerik's DataGridSelectionChangedEventArgs also reports
    /// the items that left the selection in RemovedItems.
    /// </summary>
    public class DataGridSelectionChangedEventArgs : EventArgs
    {
        internal DataGridSelectionChangedEventArgs(IEnumerable<object> addedItems)
        {
            AddedItems = addedItems;
        }

        /// <summary>The items that became selected.</summary>
        public IEnumerable<object> AddedItems { get; }
    }

    /// <summary>The row a cell belongs to.</summary>
    public class DataGridRowData
    {
        internal DataGridRowData(object item)
        {
            Item = item;
        }

        /// <summary>The row's item from ItemsSource.</summary>
        public object Item { get; }
    }

    /// <summary>
    /// One cell of a RadDataGrid row: holds the cell content, with the row's item as
    /// BindingContext. Templates can reach it with RelativeSource FindAncestor.
    /// </summary>
    public class DataGridCell : ContentView
    {
        internal DataGridCell(DataGridRowData rowData)
        {
            RowData = rowData;
        }

        public DataGridRowData RowData { get; }
    }

    /// <summary>A column of a RadDataGrid.</summary>
    public abstract class DataGridColumn : BindableObject
    {
        public static readonly BindableProperty HeaderTextProperty =
            BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(DataGridColumn), null);

        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create(nameof(HeaderStyle), typeof(Style), typeof(DataGridColumn), null);

        public static readonly BindableProperty CellContentTemplateProperty =
            BindableProperty.Create(nameof(CellContentTemplate), typeof(DataTemplate), typeof(DataGridColumn), null);

        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(DataGridColumn), 0d);

        /// <summary>
        /// IsFrozen, IsResizable and CanUserFilter are stored but never read in this stub; in
        /// Telerik's grid they keep a column in place during horizontal scrolling, allow the user
        /// to resize it, and offer filtering from its header.
        /// </summary>
        public static readonly BindableProperty IsFrozenProperty =
            BindableProperty.Create(nameof(IsFrozen), typeof(bool), typeof(DataGridColumn), false);

        public static readonly BindableProperty IsResizableProperty =
            BindableProperty.Create(nameof(IsResizable), typeof(bool), typeof(DataGridColumn), true);

        public static readonly BindableProperty CanUserFilterProperty =
            BindableProperty.Create(nameof(CanUserFilter), typeof(bool), typeof(DataGridColumn), true);

        internal DataGridColumn()
        {
        }

        public string HeaderText
        {
            get => (string)GetValue(HeaderTextProperty);
            set => SetValue(HeaderTextProperty, value);
        }

        /// <summary>Style with TargetType DataGridColumnHeaderAppearance.</summary>
        public Style HeaderStyle
        {
            get => (Style)GetValue(HeaderStyleProperty);
            set => SetValue(HeaderStyleProperty, value);
        }

        /// <summary>Template of each cell's content (BindingContext: the row's item).</summary>
        public DataTemplate CellContentTemplate
        {
            get => (DataTemplate)GetValue(CellContentTemplateProperty);
            set => SetValue(CellContentTemplateProperty, value);
        }

        /// <summary>Width in device-independent units; 0 shares the free width with other such columns.</summary>
        public double Width
        {
            get => (double)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public bool IsFrozen
        {
            get => (bool)GetValue(IsFrozenProperty);
            set => SetValue(IsFrozenProperty, value);
        }

        public bool IsResizable
        {
            get => (bool)GetValue(IsResizableProperty);
            set => SetValue(IsResizableProperty, value);
        }

        public bool CanUserFilter
        {
            get => (bool)GetValue(CanUserFilterProperty);
            set => SetValue(CanUserFilterProperty, value);
        }

        internal View CreateCellContent(RadDataGrid grid, DataGridCell cell)
        {
            var template = CellContentTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(cell.RowData.Item, cell);
            if (template != null)
                return template.CreateContent() as View;
            return CreateDefaultCellContent(grid, cell);
        }

        internal abstract View CreateDefaultCellContent(RadDataGrid grid, DataGridCell cell);
    }

    /// <summary>A column showing the value of the item's property PropertyName as text.</summary>
    public class DataGridTextColumn : DataGridColumn
    {
        public static readonly BindableProperty PropertyNameProperty =
            BindableProperty.Create(nameof(PropertyName), typeof(string), typeof(DataGridTextColumn), null);

        public string PropertyName
        {
            get => (string)GetValue(PropertyNameProperty);
            set => SetValue(PropertyNameProperty, value);
        }

        internal override View CreateDefaultCellContent(RadDataGrid grid, DataGridCell cell)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, string.IsNullOrEmpty(PropertyName) ? "." : PropertyName);
            return label;
        }
    }

    /// <summary>A column of buttons that expand and collapse each row's details.</summary>
    public class DataGridToggleRowDetailsColumn : DataGridColumn
    {
        /// <summary>
        /// CellContentStyle is stored but never applied to the toggle buttons in this stub, whereas
        /// Telerik's grid styles the toggle-row-details cells with it.
        /// </summary>
        public static readonly BindableProperty CellContentStyleProperty =
            BindableProperty.Create(nameof(CellContentStyle), typeof(Style), typeof(DataGridToggleRowDetailsColumn), null);

        /// <summary>Style with TargetType DataGridToggleRowDetailsCellAppearance.</summary>
        public Style CellContentStyle
        {
            get => (Style)GetValue(CellContentStyleProperty);
            set => SetValue(CellContentStyleProperty, value);
        }

        internal override View CreateDefaultCellContent(RadDataGrid grid, DataGridCell cell)
        {
            var item = cell.RowData.Item;
            var toggle = new RowDetailsToggle { Text = grid.IsRowExpanded(item) ? "-" : "+" };
            toggle.Clicked += (s, e) => grid.ToggleRowDetails(item);
            return toggle;
        }
    }

    /// <summary>The button in a toggle-row-details cell: "+" while the row is collapsed, "-" while expanded.</summary>
    internal sealed class RowDetailsToggle : Button
    {
    }

    /// <summary>Style target for the toggle-row-details cells.</summary>
    public class DataGridToggleRowDetailsCellAppearance : BindableObject
    {
        public static readonly BindableProperty ButtonTextColorProperty =
            BindableProperty.Create(nameof(ButtonTextColor), typeof(Color), typeof(DataGridToggleRowDetailsCellAppearance), null);

        public Color ButtonTextColor
        {
            get => (Color)GetValue(ButtonTextColorProperty);
            set => SetValue(ButtonTextColorProperty, value);
        }
    }

    /// <summary>Style target for column headers.</summary>
    public class DataGridColumnHeaderAppearance : BindableObject
    {
        public static readonly BindableProperty HorizontalTextAlignmentProperty =
            BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(DataGridColumnHeaderAppearance), TextAlignment.Start);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DataGridColumnHeaderAppearance), null);

        public static readonly BindableProperty TextFontAttributesProperty =
            BindableProperty.Create(nameof(TextFontAttributes), typeof(FontAttributes), typeof(DataGridColumnHeaderAppearance), FontAttributes.None);

        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(DataGridColumnHeaderAppearance), null);

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public FontAttributes TextFontAttributes
        {
            get => (FontAttributes)GetValue(TextFontAttributesProperty);
            set => SetValue(TextFontAttributesProperty, value);
        }

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }
    }

    /// <summary>Style target for row backgrounds (selected and alternate rows).</summary>
    public class DataGridRowBackgroundAppearance : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(DataGridRowBackgroundAppearance), null);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }
    }
}

namespace Telerik.Maui.Controls.TreeDataGrid
{
    /// <summary>Style target for the expand and collapse indicators of a RadTreeDataGrid's rows.</summary>
    public class TreeDataGridExpandCollapseIndicatorAppearance : BindableObject
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TreeDataGridExpandCollapseIndicatorAppearance), null);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}
