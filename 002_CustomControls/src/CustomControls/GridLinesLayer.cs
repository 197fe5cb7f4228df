/*
 * Draws the grid lines for the visible block of cells, plus a 2 px outline around the selected
 * cell. Coordinates start at the layer's own origin, which the presenter places at the first
 * visible column and row.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace CustomControls;

public class GridLinesLayer : Control
{
    public GridView Grid { get; set; }
    public int StartColumn { get; set; }
    public int EndColumn { get; set; }
    public int StartRow { get; set; }
    public int EndRow { get; set; }

    public GridLinesLayer()
    {
        this.HorizontalAlignment = HorizontalAlignment.Left;
        this.VerticalAlignment = VerticalAlignment.Top;
    }

    public override void Render(DrawingContext context)
    {
        base.Render(context);
        // Aliased edges keep the 1 px lines crisp instead of blurred across two pixels.
        using var renderOptions = context.PushRenderOptions(new RenderOptions
        {
            EdgeMode = EdgeMode.Aliased
        });

        double cellX = -1, cellY = -1;

        // Visible columns
        Pen pen = new Pen(Grid.VerticalGridLinesBrush, 1);
        double x = 0;
        for (int i = StartColumn; i <= EndColumn; i++)
        {
            var col = Grid.Columns[i];
            // The selected column's x is recorded before the hidden check. A line is drawn after
            // each visible column, shifted half a pixel to centre the 1 px pen.
            if (i == Grid.SelectedColumnIndex)
                cellX = x;
            if (col.IsVisible)
            {
                x += Grid.Columns[i].Width;
                context.DrawLine(pen, new Point(x - 0.5d, 0), new Point(x - 0.5d, Height - 1d));
            }
        }

        // Visible rows
        pen = new Pen(Grid.HorizontalGridLinesBrush, 1);
        double y = 0;
        for (int i = StartRow; i <= EndRow; i++)
        {
            if (i == Grid.SelectedRowIndex)
                cellY = y;
            y += Grid.RowHeight;
            // Horizontal lines stop at x, the summed width of the drawn columns.
            context.DrawLine(pen, new Point(0, y), new Point(x, y));
        }

        // -1 is a sentinel: the outline is drawn only when the selected row and column both fall
        // inside the drawn range.
        if (cellX != -1 && cellY != -1)
        {
            pen = new Pen(Grid.SelectedCellIndicatorBrush, 1) { Thickness = 2 };
            context.DrawRectangle(pen, new Rect(
                cellX, cellY + 0.5, Grid.Columns[Grid.SelectedColumnIndex].Width - 1, Grid.RowHeight - 1),
                0);
        }
    }
}
