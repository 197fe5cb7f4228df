/*
 * Base class for the grid's virtualizing panels. It holds the grid and the ScrollViewer and calls
 * Invalidate whenever the viewport or the scroll position changes. It also turns a visible
 * rectangle into ranges of column and row indices, and turns those ranges into lists that decide
 * which containers to keep.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Automation;

namespace CustomControls;

/// <summary>
/// Предоставляет базовую функциональность для дочерних панелей, формирующих сетку
/// </summary>
public class GridPanelBase : Panel
{
    private ScrollViewer _scrollViewer;

    public GridView Grid { get; set; }

    /// <summary>
    /// Assigning a viewer hooks both events, so every scroll or resize re-runs Invalidate.
    /// </summary>
    public ScrollViewer ScrollViewer
    { 
        get => _scrollViewer;
        set
        {
            _scrollViewer = value;
            _scrollViewer.EffectiveViewportChanged += (s, e) => Invalidate();
            _scrollViewer.ScrollChanged += (s, e) => Invalidate();
        }
    }

    /// <summary>
    /// Accumulates EffectiveWidth. The first column whose right edge passes Left is the start, and
    /// the first whose right edge passes Right is the end. Example: widths 50,50,50 with Left 60
    /// and Right 120 give start 1 at offset 50 and end 2.
    /// </summary>
    protected void GetVisibleColumns(Rect visibleRect, out int startColumn, out int endColumn, out double startColumnOffset)
    {
        startColumn = -1;
        endColumn = -1;
        startColumnOffset = 0;

        double x = 0;
        for (int i = 0; i < Grid.Columns.Count; i++)
        {
            var column = Grid.Columns[i];
            if (startColumn == -1 && x + column.EffectiveWidth > visibleRect.Left)
            {
                startColumn = i;
                startColumnOffset = x;
            }
            if (startColumn != -1 && x + column.EffectiveWidth > visibleRect.Right)
            {
                endColumn = i;
                break;
            }

            x += column.EffectiveWidth;
        }

        // If the columns end before Right, the last column is the end. With no columns this yields
        // -1, as does startColumn.
        if (endColumn == -1)
            endColumn = Grid.Columns.Count - 1;
    }

    protected void GetVisibleRows(Rect visibleRect, out int startRow, out int endRow, out double startRowOffset)
    {
        // Example: RowHeight 20, Top 45 and Bottom 125 give startRow 2 at offset 40, and endRow
        // Ceiling(6.25) = 7, clamped to Rows.Count - 1.
        startRow = (int)(visibleRect.Top / Grid.RowHeight);
        startRowOffset = startRow * Grid.RowHeight;

        endRow = (int)Math.Ceiling(visibleRect.Bottom / Grid.RowHeight);
        if (endRow >= Grid.Rows.Count)
            endRow = Grid.Rows.Count - 1;
    }

    /// <summary>
    /// Only visible columns are listed, so containers of hidden columns are released.
    /// </summary>
    protected List<GridColumn> GetVisibleColumns(int startColumn, int endColumn)
    {
        var list = new List<GridColumn>();
        if (startColumn < 0 || endColumn < 0)
            return list;

        for (int i = startColumn; i <= endColumn; i++)
            if (Grid.Columns[i].IsVisible)
                list.Add(Grid.Columns[i]);
        return list;
    }

    protected List<object> GetVisibleRows(int startRow, int endRow)
    {
        var list = new List<object>();
        if (startRow < 0 || endRow < 0)
            return list;

        for (int i = startRow; i <= endRow; i++)
            list.Add(Grid.Rows[i]);
        return list;
    }

    public virtual void Invalidate()
    { 
    }
}
