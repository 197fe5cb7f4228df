/*
 * Virtualizes the cell area. Invalidate works out which columns and rows the ScrollViewer's
 * viewport covers, drops row containers for rows that left view, and creates or reuses row and
 * cell containers, placing each one through its Margin. It then re-adds a grid-lines layer sized
 * to the visible block. A call that arrives during a pass is turned into one extra pass with dirty
 * set to true. BeginEdit and EndEdit track the single cell being edited.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CustomControls;

public class CellsPresenter : GridPanelBase
{
    /// <summary>
    /// One layer is reused across passes and taken out of Children before each pass.
    /// </summary>
    private readonly GridLinesLayer GridLinesLayer = new();
    private bool _updating;
    private bool _doublePassNeeded;
    private CellContainer _editingCell;

    /// <summary>
    /// Hidden columns add 0, because EffectiveWidth is 0 for them.
    /// </summary>
    private double TotalWidth => 
        Grid.Columns.Select(x => x.EffectiveWidth).Sum();
    private double TotalHeight => 
        Grid.Rows.Count * Grid.RowHeight;
    public bool IsEditing => 
        _editingCell != null;

    /// <summary>
    /// Finds the container by row object identity. A new container always receives the bounds. An
    /// existing one is moved only when setBounds is true, while its RowIndex is refreshed every
    /// time because the row may have moved in the list.
    /// </summary>
    private RowContainer GetOrCreateRowContainer(int rowIndex, Rect bounds, bool setBounds)
    {
        var row = Grid.Rows[rowIndex];
        var rowContainer = Children.OfType<RowContainer>()
            .Where(x => x.Row == row).FirstOrDefault();
        if (rowContainer == null)
        {
            rowContainer = new RowContainer
            {
                Grid = Grid
            };
            rowContainer.Row = rowContainer.DataContext = row;
            Children.Add(rowContainer);
            setBounds = true;
        }

        rowContainer.RowIndex = rowIndex;
        if (setBounds)
        {
            rowContainer.Width = bounds.Width;
            rowContainer.Height = bounds.Height;
            rowContainer.Margin = new Thickness(bounds.X, bounds.Y, 0, 0);
        }
        return rowContainer;
    }

    /// <summary>
    /// After RemoveAt the index steps back, so the child that slides into slot i is not skipped.
    /// Every child is cast to RowContainer, which is why the lines layer is removed before this
    /// runs.
    /// </summary>
    private void ReleaseContainers(List<GridColumn> visibleColumns, List<object> visibleRows)
    {
        for (int i = 0; i < Children.Count; i++)
        {
            var rowContainer = Children[i] as RowContainer;
            if (!visibleRows.Contains(rowContainer.Row))
            {
                Children.RemoveAt(i);
                i--;
            }
            else
                rowContainer.ReleaseContainers(visibleColumns);
        }
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        // Reports the full content size, not just the realized rows, so the ScrollViewer can
        // scroll over every row.
        return new Size(TotalWidth - 1, TotalHeight);
    }

    public override void Invalidate()
    {
        Invalidate(false);
    }

    /// <summary>
    /// With dirty set, existing containers are repositioned. A rowDirty that matches a container's
    /// row object is passed on to that row's cells.
    /// </summary>
    public void Invalidate(bool dirty = false, object rowDirty = null)
    {
        if (ScrollViewer == null)
            return;

        if (_updating)
        {
            _doublePassNeeded = true;
            return;
        }
        _updating = true;

        // The offset and viewport give the visible area in content coordinates, which the range
        // helpers expect.
        var visibleRect = new Rect((Point)ScrollViewer.Offset, ScrollViewer.Viewport);

        GetVisibleColumns(visibleRect, 
            out var startColumn, 
            out var endColumn,
            out var startColumnOffset);

        GetVisibleRows(visibleRect,
            out var startRow,
            out var endRow,
            out var startRowOffset);

        Children.Remove(GridLinesLayer);
        ReleaseContainers(
            GetVisibleColumns(startColumn, endColumn),
            GetVisibleRows(startRow, endRow));

        // Any index is -1 when there are no columns or no rows; nothing is built then, and the
        // lines layer stays removed.
        if (startColumn >= 0 && endColumn >= 0 && startRow >= 0 && endRow >= 0)
        {
            var rowWidth = TotalWidth;
            double y = startRowOffset;
            for (int rowIndex = startRow; rowIndex <= endRow; rowIndex++)
            {
                // Rows stack at RowHeight steps from the first visible row. For example, with
                // RowHeight 20 and startRow 5, the first row sits at y = 100 and the next at 120.
                var rowContainer = GetOrCreateRowContainer(rowIndex, new Rect(0, y, rowWidth, Grid.RowHeight), dirty);
                rowContainer.UpdateStyle();

                double x = startColumnOffset;
                for (int j = startColumn; j <= endColumn; j++)
                {
                    var column = Grid.Columns[j];
                    if (!column.IsVisible)
                        continue;
                    // Cell x is relative to the row. Hidden columns are skipped without advancing
                    // x, so the visible cells pack together.
                    var cellContainer = rowContainer.GetOrCreateCellContainer(j, new Rect(x, 0, column.Width, Grid.RowHeight), dirty, rowContainer.Row == rowDirty);
                    cellContainer.UpdateStyle();
                    x += column.Width;
                }
                y += Grid.RowHeight;
            }

            GridLinesLayer.Grid = Grid;
            GridLinesLayer.StartColumn = startColumn;
            GridLinesLayer.EndColumn = endColumn;
            GridLinesLayer.StartRow = startRow;
            GridLinesLayer.EndRow = endRow;
            // The layer spans from the first visible column's left edge to the viewport's right
            // edge. The extra pixel leaves room for the last line.
            GridLinesLayer.Width = visibleRect.Right - startColumnOffset + 1;
            GridLinesLayer.Height = (endRow - startRow + 1) * Grid.RowHeight + 1;
            GridLinesLayer.Margin = new Thickness(startColumnOffset, startRowOffset, 0, 0);
            Children.Add(GridLinesLayer);
        }

        _updating = false;
        if (_doublePassNeeded)
        {
            _doublePassNeeded = false;
            // The follow-up pass uses dirty = true, so containers created or moved during the
            // first pass get their bounds re-applied.
            Invalidate(true);
        }
    }

    public void BeginEdit(string typedText)
    {
        // Uses the grid's selected row and column. An empty Rect together with false leaves an
        // existing container where it already is.
        var rowContainer = GetOrCreateRowContainer(Grid.SelectedRowIndex, new Rect(), false);
        _editingCell = rowContainer.GetOrCreateCellContainer(Grid.SelectedColumnIndex, new Rect(), false, false);
        _editingCell.BeginEdit(typedText);
    }

    public void EndEdit(bool cancel)
    {
        // Cleared first: the editor losing focus as it closes must not end the edit a second time.
        var cell = _editingCell;
        _editingCell = null;
        cell?.EndEdit(cancel);
    }
}
