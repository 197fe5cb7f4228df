/*
 * Hosts one grid cell: it builds the cell's content, shows selection and placeholder state, and
 * starts or ends edits on that cell. A left press selects the cell and, depending on the grid's
 * CellBeginEdit mode, asks the grid to begin editing. BeginEdit hands the cell to a CellEditor and
 * EndEdit returns control and drops that editor. Grid, RowIndex, ColumnIndex and Column must be
 * set before any method runs or input arrives, because each method reads them. In a read-only
 * grid, a tunnelling handler selects and focuses the cell before its content sees the press.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Templates;
using Avalonia.Media;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Data;
using Avalonia.Layout;
using System;

namespace CustomControls
{
    public class CellContainer : Border
    {
        /// <summary>
        /// Records whether UpdateStyle applied the selected colours, so they are cleared only when
        /// they were set.
        /// </summary>
        private bool _styleIsSet;
        /// <summary>
        /// Records whether the content is hidden for a placeholder row, so opacity changes only
        /// when the state flips.
        /// </summary>
        private bool _placeholderIsSet;
        /// <summary>
        /// Holds the editor of the running edit, or null when no edit is running.
        /// </summary>
        private CellEditor? _cellEditor;

        public GridView Grid { get; set; }

        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }

        public GridColumn Column { get; set; }

        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {
            base.OnPointerPressed(e);

            var point = e.GetCurrentPoint(this);
            if (point.Properties.IsLeftButtonPressed)
            {
                // Read before SelectCell changes the selection, so it tells whether this cell was
                // already selected.
                var isFocused = Grid.SelectedColumnIndex == ColumnIndex && Grid.SelectedRowIndex == RowIndex;
                Grid.SelectCell(ColumnIndex, RowIndex);
                if (!Grid.ReadOnly)
                {
                    // With FocusedCellClick, a first click only selects the cell (isFocused is
                    // false) and a second click edits it. With Unset, only a double click starts
                    // an edit.
                    if (Grid.CellBeginEdit == GridCellBeginEdit.CellClick ||
                        (Grid.CellBeginEdit == GridCellBeginEdit.FocusedCellClick && isFocused) ||
                        (Grid.CellBeginEdit == GridCellBeginEdit.Unset && e.ClickCount == 2))
                    {
                        Grid.BeginEdit();
                    }
                }
            }
        }

        internal void BuildTemplate()
        {
            // If the column has no template, a TextBlock in the grid's cell theme is bound to the
            // column's DataPropertyName on the container's DataContext.
            Control content = Column.CellTemplate?.Build(this);
            if (content == null)
            {
                content = new TextBlock();
#pragma warning disable CS0618 // Type or member is obsolete
                content.Theme = Grid.CellTextBlockTheme;
#pragma warning restore CS0618 // Type or member is obsolete
                content[!TextBlock.TextProperty] = new Avalonia.Data.Binding(Column.DataPropertyName);
            }

            Child = content;
        }

        internal void UpdateStyle()
        {
            // A selected placeholder row is first hidden, then shown again by the selected-row
            // check below, which wins.
            var isPlaceholder = Grid.Rows.IsPlaceholder(RowIndex);
            if (isPlaceholder && !_placeholderIsSet)
            {
                Child.Opacity = 0;
                _placeholderIsSet = true;
            }
            if (!isPlaceholder && _placeholderIsSet)
            {
                Child.Opacity = 1;
                _placeholderIsSet = false;
            }
            if (RowIndex == Grid.SelectedRowIndex)
            {
                Child.Opacity = 1;
                _placeholderIsSet = false;
            }

            // Old selection colours are removed first, then applied again only if this is still
            // the selected cell.
            if (_styleIsSet)
            {
                Background = Brushes.Transparent;
                ClearValue(TextBlock.ForegroundProperty);
                _styleIsSet = false;
            }

            if (RowIndex == Grid.SelectedRowIndex && ColumnIndex == Grid.SelectedColumnIndex)
            {
                Background = Grid.SelectedCellBackground;
                SetValue(Avalonia.Controls.TextBlock.ForegroundProperty, Grid.SelectedCellForeground);
                _styleIsSet = true;
            }
        }

        internal void UpdateColumnAutoSize()
        {
            // NaN width lets Measure report the content's natural width, and the column only ever
            // grows. For example, with width 80, a desired width of 100 and a left margin of 4,
            // the width becomes 96.
            if (Grid.ColumnAutoSizeMode == GridViewColumnAutoSizeMode.VisibleColumnsOnly ||
                Grid.ColumnAutoSizeMode == GridViewColumnAutoSizeMode.VisibleColumnsAndHeader)
            {
                Width = double.NaN;
                Measure(Size.Infinity);
                Column.Width = Math.Max(Column.Width, DesiredSize.Width - Margin.Left);
            }
        }

        public void BeginEdit(string typedText)
        {
            // The column's factory is tried first. A text-box editor is the fallback only when the
            // column has no template, so a templated column without a factory gets no edit.
            _cellEditor = Column.CellEditor?.Invoke();
            if (_cellEditor == null && Column.CellTemplate == null)
                _cellEditor = new CellTextBoxEditor();
            if (_cellEditor != null)
            {
                // Assigning CellContainer binds the editor's Value to the row, which must happen
                // before BeginEdit saves that value.
                _cellEditor.CellContainer = this;
                _cellEditor.BeginEdit(typedText);
            }
        }

        public void EndEdit(bool cancel)
        {
            // With no edit running this does nothing, and clearing the field makes a repeated call
            // do nothing.
            _cellEditor?.EndEdit(cancel);
            _cellEditor = null;
        }

        public CellContainer()
        {
            Background = Brushes.Transparent;
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
            // The tunnel phase runs before the content gets the press, so in a read-only grid the
            // content never reacts to it.
            AddHandler(InputElement.PointerPressedEvent, (s, e) =>
            {
                if (Grid.ReadOnly)
                {
                    Grid.SelectCell(ColumnIndex, RowIndex);
                    Grid.Focus();
                    e.Handled = true;
                }
            },
            RoutingStrategies.Tunnel);
            // A press the cell's content takes (its check box) still selects the cell.
            AddHandler(InputElement.PointerPressedEvent, (s, e) => { if (e.Handled && !Grid.ReadOnly) OnPointerPressed(e); }, RoutingStrategies.Bubble, true);
        }
    }
}
