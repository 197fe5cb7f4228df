/*
 * A single column header. It shows the column's HeaderTemplate, or a padded TextBlock bound to the
 * column's Text, and lets the user resize the column by dragging near its right edge. It can also
 * widen its column to fit the header content when the grid's auto-size mode includes headers.
 */
using Avalonia;
using Avalonia.Input;
using Avalonia.Controls;
using Avalonia.Controls.Mixins;
using Avalonia.Layout;

namespace CustomControls;

public class ColumnHeaderContainer : ContentControl
{
    private static readonly Cursor _resizeCursor = new Cursor(StandardCursorType.LeftSide);

    static ColumnHeaderContainer()
    {
        // PressedMixin gives the control the :pressed pseudo-class while the pointer is down, for
        // styling.
        PressedMixin.Attach<ColumnHeaderContainer>();
    }

    public ColumnHeaderContainer()
    {
        // Left/top alignment lets the presenter place headers purely through Margin.
        this.HorizontalAlignment = HorizontalAlignment.Left;
        this.VerticalAlignment = VerticalAlignment.Top;
    }

    public GridView Grid { get; set; }
    public GridColumn Column { get; set; }

    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);

        var position = e.GetCurrentPoint(this);
        // Hovering within 4 px of the right edge arms resizing and shows the resize cursor.
        // Dragging then sets the width to the pointer x, and GridColumn clamps it. For example,
        // with an 80 px header a pointer at 77 arms it, and a drag to 400 gives 300 under the
        // default MaxWidth.
        if (position.Properties.IsLeftButtonPressed)
        {
            if (_isColumnResizing)
                Column.Width = position.Position.X;
        }
        else
        {
            _isColumnResizing = position.Position.X > Bounds.Width - 4;
            Cursor = _isColumnResizing ? _resizeCursor : Cursor.Default;
        }
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
    }

    private bool _isColumnResizing;
    
    internal void BuildTemplate()
    {
        var control = Column.HeaderTemplate?.Build(this);
        if (control == null)
        {
            control = new TextBlock();
            control[!TextBlock.TextProperty] = Column[!GridColumn.TextProperty];
            (control as TextBlock).Padding = new Thickness(2);
            control.VerticalAlignment = VerticalAlignment.Center;
        }
        Content = control;
    }

    internal void UpdateColumnAutoSize()
    {
        if (Grid.ColumnAutoSizeMode == GridViewColumnAutoSizeMode.HeaderOnly ||
            Grid.ColumnAutoSizeMode == GridViewColumnAutoSizeMode.VisibleColumnsAndHeader)
        {
            // A NaN width lets Measure report the content's natural width. The column only grows
            // to fit and never shrinks here.
            Width = double.NaN;
            Measure(Size.Infinity);
            Column.Width = System.Math.Max(Column.Width, DesiredSize.Width - Margin.Left);
        }
    }
}
