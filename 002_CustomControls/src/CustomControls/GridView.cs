/*
 * Implements a templated grid control that shows items from a data source as rows and columns,
 * tracks one selected cell, and lets the user edit cells and add or delete rows from the keyboard.
 * Rows and columns live in two collections built in the constructor. Their change events, and
 * changes to the selection or the row height, invalidate the column header and cell presenters
 * that the template supplies. Selection is held in two coerced index properties, clamped from -1
 * (nothing selected) to the last row or column. Editing is handed to the cells presenter:
 * BeginEdit queues the start on the UI dispatcher, and EndEdit commits or cancels it and raises
 * CellEdited.
 */
namespace CustomControls;

using System;
using System.Linq;
using System.ComponentModel;
using System.Collections;
using Avalonia;
using Avalonia.Data;
using Avalonia.Media;
using Avalonia.Input;
using Avalonia.Rendering;
using Avalonia.Styling;
using Avalonia.Utilities;
using Avalonia.Controls.Primitives;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Controls.Metadata;
using Avalonia.Layout;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Threading;
using BindingSource = System.Windows.Forms.BindingSource;

/// <summary>
/// Represents a Control that displays data in a customizable grid.
/// </summary>
[TemplatePart(Name = "PART_ColumnHeader", Type = typeof(ColumnHeaderPresenter))]
[TemplatePart(Name = "PART_ScrollViewer", Type = typeof(ScrollViewer))]
[TemplatePart(Name = "PART_CellsPresenter", Type = typeof(CellsPresenter))]
public class GridView : TemplatedControl
{
    /// <summary>
    /// Only the DataSource setter reads this flag, so turning it on later does not rebuild the
    /// columns of a source that is already set.
    /// </summary>
    public static readonly StyledProperty<bool> AutoGenerateColumnsProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(AutoGenerateColumns), defaultValue: false);

    public static readonly StyledProperty<GridViewColumnAutoSizeMode> ColumnAutoSizeModeProperty =
        AvaloniaProperty.Register<GridView, GridViewColumnAutoSizeMode>(nameof(ColumnAutoSizeMode), defaultValue: GridViewColumnAutoSizeMode.None);

    /// <summary>
    /// The default of -1 means no row is selected; OnCoerceRowIndex keeps every assigned value
    /// between -1 and the last row index.
    /// </summary>
    public static readonly StyledProperty<int> SelectedRowIndexProperty =
       AvaloniaProperty.Register<GridView, int>(
           nameof(SelectedRowIndex),
           defaultValue: -1,
           coerce: OnCoerceRowIndex
       );

    public static readonly StyledProperty<int> SelectedColumnIndexProperty =
        AvaloniaProperty.Register<GridView, int>(
            nameof(SelectedColumnIndex),
            defaultValue: -1,
            coerce: OnCoerceColumnIndex
        );

    public static readonly StyledProperty<double> RowHeightProperty =
        AvaloniaProperty.Register<GridView, double>(nameof(RowHeight), defaultValue: 22);

    public static readonly StyledProperty<double> ColumnHeaderHeightProperty =
        AvaloniaProperty.Register<GridView, double>(nameof(ColumnHeaderHeight), defaultValue: 22);

    public static readonly StyledProperty<bool> ColumnHeaderVisibleProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(ColumnHeaderVisible), defaultValue: true);

    public static readonly StyledProperty<int> AlternationCountProperty =
        AvaloniaProperty.Register<GridView, int>(nameof(AlternationCount));

    public static readonly StyledProperty<bool> FullRowSelectProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(FullRowSelect), defaultValue: true);

    public static readonly StyledProperty<bool> ReadOnlyProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(ReadOnly));

    public static readonly StyledProperty<bool> AllowUserToAddRowsProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(AllowUserToAddRows), defaultValue: true);

    public static readonly StyledProperty<bool> AllowUserToDeleteRowsProperty =
        AvaloniaProperty.Register<GridView, bool>(nameof(AllowUserToDeleteRows), defaultValue: true);

    public static readonly StyledProperty<GridCellBeginEdit> CellBeginEditProperty =
        AvaloniaProperty.Register<GridView, GridCellBeginEdit>(nameof(CellBeginEdit), defaultValue: GridCellBeginEdit.FocusedCellClick);

    public static readonly StyledProperty<ControlTheme> ColumnHeaderContainerThemeProperty =
        AvaloniaProperty.Register<GridView, ControlTheme>(nameof(ColumnHeaderContainerTheme));

    public static readonly StyledProperty<ControlTheme> CellTextBlockThemeProperty =
         AvaloniaProperty.Register<GridView, ControlTheme>(nameof(CellTextBlockTheme));

    /// <summary>
    /// Each checkbox built by a generated bool column reads this theme when the template creates
    /// it, so a later change reaches only checkboxes built after it.
    /// </summary>
    public static readonly StyledProperty<ControlTheme> CellCheckBoxThemeProperty =
         AvaloniaProperty.Register<GridView, ControlTheme>(nameof(CellCheckBoxTheme));

    public static readonly StyledProperty<ControlTheme> CellTextBoxThemeProperty =
         AvaloniaProperty.Register<GridView, ControlTheme>(nameof(CellTextBoxTheme));

    public static readonly StyledProperty<IBrush> SelectedRowBackgroundProperty =
         AvaloniaProperty.Register<GridView, IBrush>(nameof(SelectedRowBackground));

    public static readonly StyledProperty<IBrush> SelectedRowForegroundProperty =
       AvaloniaProperty.Register<GridView, IBrush>(nameof(SelectedRowForeground));

    public static readonly StyledProperty<IBrush> AlternateRowBackgroundProperty =
        AvaloniaProperty.Register<GridView, IBrush>(nameof(AlternateRowBackground));

    public static readonly StyledProperty<IBrush> SelectedCellBackgroundProperty =
      AvaloniaProperty.Register<GridView, IBrush>(nameof(SelectedCellBackground));

    public static readonly StyledProperty<IBrush> SelectedCellForegroundProperty =
        AvaloniaProperty.Register<GridView, IBrush>(nameof(SelectedCellForeground));

    public static readonly StyledProperty<IBrush> SelectedCellIndicatorBrushProperty =
        AvaloniaProperty.Register<GridView, IBrush>(nameof(SelectedCellIndicatorBrush));

    public static readonly StyledProperty<IBrush> HorizontalGridLinesBrushProperty =
        AvaloniaProperty.Register<GridView, IBrush>(nameof(HorizontalGridLinesBrush));

    public static readonly StyledProperty<IBrush> VerticalGridLinesBrushProperty =
        AvaloniaProperty.Register<GridView, IBrush>(nameof(VerticalGridLinesBrush));

    public event GridViewRowEventHandler UserAddedRow;

    public event GridViewRowEventHandler UserDeletedRow;

    public event GridViewCellEventHandler CellEdited;

    /// <summary>
    /// Set by SelectCell while it assigns both indexes, so OnPropertyChanged does not scroll again
    /// for a cell that SelectCell has already brought into view.
    /// </summary>
    private bool _updating;

    ColumnHeaderPresenter ColumnHeaderPresenter { get; set; }

    CellsPresenter CellsPresenter { get; set; }

    /// <summary>
    /// This is the template's scroll viewer, handed to both presenters in OnApplyTemplate so header
    /// and cells share the same scroll offsets.
    /// </summary>
    internal ScrollViewer scrollViewer;

    public GridColumnCollection Columns { get; }

    public GridRowCollection Rows { get; }

    /// <summary>
    /// The rows collection owns the data; the grid only forwards the value and, when
    /// AutoGenerateColumns is set, rebuilds the columns from it, including when the value is null.
    /// </summary>
    public IEnumerable DataSource
    {
        get => Rows.DataSource;
        set
        {
            Rows.DataSource = value;

            if (AutoGenerateColumns)
                GenerateColumns(value);
        }
    }

    /// <summary>
    /// Existing columns are always removed first, so a null source leaves the grid with no columns
    /// at all.
    /// </summary>
    public void GenerateColumns(object dataSource)
    {
        Columns.Clear();

        if (dataSource == null)
            return;

        // Property descriptors come from a WinForms BindingSource, which resolves item properties
        // for lists, typed lists and single objects in the same way.
        foreach (PropertyDescriptor propertyDescriptor in GetProperties(dataSource))
        {
            GridColumn newColumn = new GridColumn();

            // The property name serves both as the binding path and as the header text.
            newColumn.DataPropertyName = newColumn.Text = propertyDescriptor.Name;

            if (propertyDescriptor.PropertyType == typeof(bool))
            {
                // The template reads newColumn inside the lambda. This works because each loop
                // pass declares a new variable, so each column captures its own instance.
                newColumn.CellTemplate = new FuncDataTemplate<object>((_, _)
                => new CheckBox
                {
                    [!ToggleButton.IsCheckedProperty] = new Binding(newColumn.DataPropertyName, BindingMode.Default),
                    Theme = CellCheckBoxTheme,
                });

                // This factory runs each time a bool cell is edited, so every edit gets its own
                // editor instance.
                newColumn.CellEditor = () => new CellCheckBoxEditor();
            }

            Columns.Add(newColumn);
        }
    }

    /// <summary>
    /// The BindingSource is only used to read the descriptors and is disposed on leaving the using
    /// block, after GetItemProperties has returned the collection.
    /// </summary>
    PropertyDescriptorCollection GetProperties(object dataSource)
    {
        using (BindingSource bindingSource = new BindingSource())
        {
            bindingSource.DataSource = dataSource;
            return bindingSource.GetItemProperties(null);
        }
    }
    /// <summary>
    /// True, to auto generate columns when DataSource is set
    /// </summary>
    public bool AutoGenerateColumns
    {
        get => GetValue(AutoGenerateColumnsProperty);
        set => SetValue(AutoGenerateColumnsProperty, value);
    }

    public GridViewColumnAutoSizeMode ColumnAutoSizeMode
    {
        get => GetValue(ColumnAutoSizeModeProperty);
        set => SetValue(ColumnAutoSizeModeProperty, value);
    }

    public int SelectedRowIndex
    {
        get => GetValue(SelectedRowIndexProperty);
        set => SetValue(SelectedRowIndexProperty, value);
    }

    public int SelectedColumnIndex
    {
        get => GetValue(SelectedColumnIndexProperty);
        set => SetValue(SelectedColumnIndexProperty, value);
    }

    public double RowHeight
    {
        get => GetValue(RowHeightProperty);
        set => SetValue(RowHeightProperty, value);
    }

    public double ColumnHeaderHeight
    {
        get => GetValue(ColumnHeaderHeightProperty);
        set => SetValue(ColumnHeaderHeightProperty, value);
    }

    public bool ColumnHeaderVisible
    {
        get => GetValue(ColumnHeaderVisibleProperty);
        set => SetValue(ColumnHeaderVisibleProperty, value);
    }

    public int AlternationCount
    {
        get => GetValue(AlternationCountProperty);
        set => SetValue(AlternationCountProperty, value);
    }

    public bool FullRowSelect
    {
        get => GetValue(FullRowSelectProperty);
        set => SetValue(FullRowSelectProperty, value);
    }

    public bool ReadOnly
    {
        get => GetValue(ReadOnlyProperty);
        set => SetValue(ReadOnlyProperty, value);
    }

    public bool AllowUserToDeleteRows
    {
        get => GetValue(AllowUserToDeleteRowsProperty);
        set => SetValue(AllowUserToDeleteRowsProperty, value);
    }

    public bool AllowUserToAddRows
    {
        get => GetValue(AllowUserToAddRowsProperty);
        set => SetValue(AllowUserToAddRowsProperty, value);
    }

    public GridCellBeginEdit CellBeginEdit
    {
        get => GetValue(CellBeginEditProperty);
        set => SetValue(CellBeginEditProperty, value);
    }

    public ControlTheme ColumnHeaderContainerTheme
    {
        get => GetValue(ColumnHeaderContainerThemeProperty);
        set => SetValue(ColumnHeaderContainerThemeProperty, value);
    }

    public ControlTheme CellTextBlockTheme
    {
        get => GetValue(CellTextBlockThemeProperty);
        set => SetValue(CellTextBlockThemeProperty, value);
    }

    public ControlTheme CellCheckBoxTheme
    {
        get => GetValue(CellCheckBoxThemeProperty);
        set => SetValue(CellCheckBoxThemeProperty, value);
    }

    public ControlTheme CellTextBoxTheme
    {
        get => GetValue(CellTextBoxThemeProperty);
        set => SetValue(CellTextBoxThemeProperty, value);
    }

    public IBrush SelectedRowBackground
    {
        get => GetValue(SelectedRowBackgroundProperty);
        set => SetValue(SelectedRowBackgroundProperty, value);
    }

    public IBrush SelectedRowForeground
    {
        get => GetValue(SelectedRowForegroundProperty);
        set => SetValue(SelectedRowForegroundProperty, value);
    }

    public IBrush SelectedCellBackground
    {
        get => GetValue(SelectedCellBackgroundProperty);
        set => SetValue(SelectedCellBackgroundProperty, value);
    }

    public IBrush SelectedCellForeground
    {
        get => GetValue(SelectedCellForegroundProperty);
        set => SetValue(SelectedCellForegroundProperty, value);
    }

    public IBrush AlternateRowBackground
    {
        get => GetValue(AlternateRowBackgroundProperty);
        set => SetValue(AlternateRowBackgroundProperty, value);
    }

    public IBrush SelectedCellIndicatorBrush
    {
        get => GetValue(SelectedCellIndicatorBrushProperty);
        set => SetValue(SelectedCellIndicatorBrushProperty, value);
    }

    public IBrush HorizontalGridLinesBrush
    {
        get => GetValue(HorizontalGridLinesBrushProperty);
        set => SetValue(HorizontalGridLinesBrushProperty, value);
    }

    public IBrush VerticalGridLinesBrush
    {
        get => GetValue(VerticalGridLinesBrushProperty);
        set => SetValue(VerticalGridLinesBrushProperty, value);
    }

    /// <summary>
    /// Example: with 5 rows, 9 becomes 4 and -3 becomes -1; with no rows the range is -1 to -1, so
    /// every value becomes -1.
    /// </summary>
    private static int OnCoerceRowIndex(AvaloniaObject sender, int rowIndex) => MathUtilities.Clamp(rowIndex, -1, (sender as GridView).Rows.Count - 1);

    private static int OnCoerceColumnIndex(AvaloniaObject sender, int columnIndex) => MathUtilities.Clamp(columnIndex, -1, (sender as GridView).Columns.Count - 1);

    /// <summary>
    /// Works in content coordinates: rows have a fixed height, and columns are laid side by side,
    /// so the cell's rectangle can be computed without asking the presenter.
    /// </summary>
    void ScrollToCell(int columnIndex, int rowIndex)
    {
        rowIndex = OnCoerceRowIndex(this, rowIndex);
        columnIndex = OnCoerceColumnIndex(this, columnIndex);

        // A clamped index of -1 means there is nothing to scroll to, which covers an empty grid
        // and a cleared selection.
        if (rowIndex < 0 || columnIndex < 0)
            return;

        // Example: row 3 with RowHeight 22 gives y = 66; columns with widths 100 and 80 before
        // column index 2 give x = 180.
        double cellY = rowIndex * RowHeight;
        double cellX = Columns.Take(columnIndex).Sum(x => x.EffectiveWidth);

        // Move the selection into view
        CellsPresenter?.BringIntoView(new Rect(
                    x: cellX,
                    y: cellY,
                    width: Columns[columnIndex].EffectiveWidth,
                    height: RowHeight)
        );
    }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);

        // The three parts must be present in the template, because the presenters are configured
        // here right after the lookup.
        scrollViewer = e.NameScope.Get<ScrollViewer>("PART_ScrollViewer");

        ColumnHeaderPresenter = e.NameScope.Get<ColumnHeaderPresenter>("PART_ColumnHeader");
        ColumnHeaderPresenter.Grid = this;
        ColumnHeaderPresenter.ScrollViewer = scrollViewer;
        // The header's height is bound to ColumnHeaderHeight, so later changes to the grid
        // property resize the header with no extra code.
        ColumnHeaderPresenter[!Layoutable.HeightProperty] = this[!ColumnHeaderHeightProperty];

        CellsPresenter = e.NameScope.Get<CellsPresenter>("PART_CellsPresenter");
        CellsPresenter.Grid = this;
        CellsPresenter.ScrollViewer = scrollViewer;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);

        // Moving the selection or changing the row height ends any open edit first, which commits
        // it because EndEdit is called without cancel.
        if (change.Property == SelectedColumnIndexProperty ||
            change.Property == SelectedRowIndexProperty ||
            change.Property == RowHeightProperty)
        {
            EndEdit();

            if (!_updating)
                ScrollToCell(SelectedColumnIndex, SelectedRowIndex);

            // The presenter is told to do more work only when the row height changed; a selection
            // change passes false.
            CellsPresenter?.Invalidate(change.Property == RowHeightProperty);
        }
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        switch (e.Key)
        {
            // Tab and Right both move to the next visible column, but only Tab marks the key as
            // handled.
            case Key.Tab:
                SelectedColumnIndex = Columns.NextVisible(SelectedColumnIndex);
                e.Handled = true;
                break;

            case Key.Enter:
            case Key.F2:
                // The newline passed as typed text separates an explicit edit request from an edit
                // started by typing a character.
                BeginEdit(typedText: "\n");
                e.Handled = true;
                break;

            case Key.Up:
                // From no selection (-1) the decrement is coerced back to -1, and the check then
                // selects row 0, so Up selects the first row.
                SelectedRowIndex--;
                if (SelectedRowIndex < 0)
                    SelectedRowIndex = 0;
                break;

            case Key.Down:
                // The coercion stops this at the last row; with no rows the index stays -1.
                SelectedRowIndex++;
                break;

            case Key.Left:
                SelectedColumnIndex = Columns.PrevVisible(SelectedColumnIndex);
                break;

            case Key.Right:
                SelectedColumnIndex = Columns.NextVisible(SelectedColumnIndex);
                break;

            case Key.Home:
                // Only Control on its own counts; any other combination of modifiers moves to the
                // first visible column.
                if (e.KeyModifiers == KeyModifiers.Control)
                    SelectedRowIndex = 0;
                else
                    SelectedColumnIndex = Columns.FirstVisible();
                break;

            case Key.End:
                if (e.KeyModifiers == KeyModifiers.Control)
                    SelectedRowIndex = Rows.Count - 1;
                else
                    SelectedColumnIndex = Columns.LastVisible();
                break;

            case Key.PageUp:
                // The page size is how many whole rows fit in the control's height; for example,
                // 220 / 22 moves 10 rows.
                SelectedRowIndex -= (int)(Bounds.Height / RowHeight);
                if (SelectedRowIndex < 0)
                    SelectedRowIndex = 0;
                break;

            case Key.PageDown:
                SelectedRowIndex += (int)(Bounds.Height / RowHeight);
                break;

            case Key.Insert:
                // With no row selected the index is -1, and InsertRow then does nothing.
                InsertRow(SelectedRowIndex);
                break;

            case Key.Delete:
                DeleteRow(SelectedRowIndex);
                break;
        }
    }

    protected override void OnTextInput(TextInputEventArgs e)
    {
        base.OnTextInput(e);

        // Typing a character starts an edit on the selected cell, and that text is passed on to
        // the editor.
        if (ReadOnly)
            return;

        if (IsEditing)
            return;

        BeginEdit(typedText: e.Text);
    }

    protected virtual void OnUserAddedRow(GridViewRowEventArgs e) => UserAddedRow?.Invoke(this, e);

    protected virtual void OnUserDeletedRow(GridViewRowEventArgs e) => UserDeletedRow?.Invoke(this, e);

    protected virtual void OnCellEdited(GridViewCellEventArgs e) => CellEdited?.Invoke(this, e);

    /// <summary>
    /// These internal entry points wrap the row in event args and raise the events through the
    /// virtual hooks, so a subclass override runs as well.
    /// </summary>
    internal void DoUserAddedRow(object row) => OnUserAddedRow(new GridViewRowEventArgs(row));

    internal void DoUserDeletedRow(object row) => OnUserDeletedRow(new GridViewRowEventArgs(row));

    public void SelectCell(int columnIndex, int rowIndex)
    {
        ScrollToCell(columnIndex, rowIndex);

        // Scrolling is done above with the requested indexes, so the flag stops the
        // property-change handler from scrolling a second time for each assignment.
        _updating = true;

        SelectedColumnIndex = columnIndex;
        SelectedRowIndex = rowIndex;

        _updating = false;
    }

    // inserts at current row
    public void InsertRow(int index)
    {
        // The row is inserted at the given index, and a negative index (no selection) is ignored.
        if (AllowUserToAddRows && (index >= 0))
            Rows.UserAdd(index);
    }
    // removes current row
    public void DeleteRow(int index)
    {
        // The selection is reassigned afterwards even when nothing was removed. Reassigning runs
        // the coercion again, so deleting the last of 5 rows at index 4 moves the selection to
        // index 3.
        if (AllowUserToDeleteRows && (index >= 0))
            Rows.UserRemove(index);

        // reset row selection when deleting the row number
        SelectedRowIndex = index;
    }

    /// <summary>
    /// This reads the cells presenter, so it is false until the template has been applied.
    /// </summary>
    public bool IsEditing => CellsPresenter?.IsEditing == true;

    public void BeginEdit()
    {
        BeginEdit(typedText: null);
    }

    internal void BeginEdit(string typedText)
    {
        // An edit needs both a selected row and a selected column, and the column index is used
        // just below to check whether the column is read-only.
        if ((SelectedColumnIndex < 0) ||
            (SelectedRowIndex < 0))
            return;

        if (ReadOnly ||
            Columns[SelectedColumnIndex].IsReadOnly)
            return;

        if (IsEditing)
            return;

        // Re-selecting the current cell scrolls it into view before the editor appears.
        SelectCell(SelectedColumnIndex, SelectedRowIndex);
        // The start is queued on the UI dispatcher, so the editor is created after the current
        // input event has been handled.
        Dispatcher.UIThread.InvokeAsync(() => CellsPresenter.BeginEdit(typedText));
    }

    public void EndEdit(bool cancel = false)
    {
        if (ReadOnly ||
            !IsEditing)
            return;

        // The presenter commits or discards the editor's value, depending on cancel.
        CellsPresenter.EndEdit(cancel);

        // Focus returns to the grid, so the keyboard navigation in OnKeyDown works again after the
        // editor closes.
        Focus();

        // CellEdited is raised only for a commit and reports the indexes that are selected at that
        // moment.
        if (!cancel)
            OnCellEdited(new GridViewCellEventArgs(SelectedColumnIndex, SelectedRowIndex));
    }

    public GridView()
    {
        Columns = new GridColumnCollection();

        Rows = new GridRowCollection(this);

        // Adding, removing or reordering columns redraws every header, which the null argument
        // requests, and rebuilds the cell layout.
        Columns.CollectionChanged += (s, e) =>
        {
            ColumnHeaderPresenter?.Invalidate(null);
            CellsPresenter?.Invalidate(true);
        };
        // A change to one column's property redraws only that column's header, but the cells are
        // still invalidated in full.
        Columns.ItemPropertyChanged += (s, e) =>
        {
            ColumnHeaderPresenter?.Invalidate(s as GridColumn);
            CellsPresenter?.Invalidate(true);
        };

        Rows.CollectionChanged += (s, e) =>
        {
            CellsPresenter?.Invalidate(true);
        };
        Rows.ItemPropertyChanged += (s, e) =>
        {
            // Changes to row items are queued on the UI thread, and the changed row is passed
            // along with the invalidation.
            Dispatcher.UIThread.InvokeAsync(() => CellsPresenter?.Invalidate(true, s));
        };
    }
}
