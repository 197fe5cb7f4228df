/*
 * Virtualizes the header row in the same way as the cell area. Each Invalidate finds the columns
 * under the viewport, removes header containers for columns out of view, and creates or
 * repositions the rest. Headers are placed relative to the viewport's left edge rather than in
 * content coordinates. Calls that arrive mid-pass are deferred to one extra pass that carries the
 * dirty column.
 */
using Avalonia;
using Avalonia.Controls;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CustomControls;

public class ColumnHeaderPresenter : GridPanelBase
{
    private bool _updating;
    private bool _doublePassNeeded;
    private GridColumn _passColumnDirty;

    /// <summary>
    /// Looks headers up by column. A new header builds its template and always auto-sizes, while an
    /// existing one auto-sizes only when asked. Bounds are applied on every call.
    /// </summary>
    private ColumnHeaderContainer GetOrCreateHeaderContainer(GridColumn column, Rect bounds, bool updateAutoSize)
    {
        var columnContainer = Children.OfType<ColumnHeaderContainer>()
            .Where(x => x.Column == column).FirstOrDefault();
        if (columnContainer == null)
        {
            columnContainer = new ColumnHeaderContainer
            {
                Theme = Grid.ColumnHeaderContainerTheme,
                Grid = Grid
            };
            columnContainer.DataContext = columnContainer.Column = column;
            columnContainer.BuildTemplate();
            Children.Add(columnContainer);
            updateAutoSize = true;
        }

        if (updateAutoSize)
            columnContainer.UpdateColumnAutoSize();

        columnContainer.Width = bounds.Width;
        columnContainer.Height = bounds.Height;
        columnContainer.Margin = new Thickness(bounds.X, bounds.Y, 0, 0);
        return columnContainer;
    }

    private void ReleaseContainers(List<GridColumn> visibleColumns)
    {
        for (int i = 0; i < Children.Count; i++)
        {
            var headerContainer = Children[i] as ColumnHeaderContainer;
            if (!visibleColumns.Contains(headerContainer.Column))
            {
                Children.RemoveAt(i);
                i--;
            }
        }
    }

    public override void Invalidate()
    {
        Invalidate(null);
    }

    public void Invalidate(GridColumn columnDirty = null)
    {
        if (ScrollViewer == null)
            return;

        // Calls arriving during a pass set a flag, and one extra pass runs when the current one
        // ends, with the dirty column such a call named.
        if (_updating)
        {
            _doublePassNeeded = true;
            // Only one pending dirty column is kept, so a later call naming a column overwrites an
            // earlier one.
            _passColumnDirty = columnDirty ?? _passColumnDirty;
            return;
        }
        _updating = true;

        var visibleRect = new Rect((Point)ScrollViewer.Offset, ScrollViewer.Viewport);

        GetVisibleColumns(visibleRect,
            out var startColumn, 
            out var endColumn,
            out var startColumnOffset);

        ReleaseContainers(
            GetVisibleColumns(startColumn, endColumn));

        if (startColumn >= 0 && endColumn >= 0)
        {
            // Subtracting the scroll offset puts headers in viewport coordinates. With
            // startColumnOffset 100 and a left offset of 130, the first header starts at x = -30
            // and is partly cut off.
            double x = startColumnOffset - visibleRect.Left;
            for (int j = startColumn; j <= endColumn; j++)
            {
                var column = Grid.Columns[j];
                if (!column.IsVisible)
                    continue;
                GetOrCreateHeaderContainer(column, new Rect(x, 0, column.Width, Grid.ColumnHeaderHeight), 
                    column == columnDirty);
                x += column.Width;
            }
        }

        _updating = false;
        if (_doublePassNeeded)
        {
            _doublePassNeeded = false;
            // The pending column is cleared before recursing, so the next pass starts with nothing
            // deferred.
            var passColumnDirty = _passColumnDirty;
            _passColumnDirty = null;
            Invalidate(passColumnDirty);
        }
    }
}
