using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Threading;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

#nullable enable

namespace System.Windows.Forms
{
  /// <summary>
  /// Hover tooltip built on a popup: a timer started on mouse enter, and restarted on each move
  /// while closed, shows the text once the pointer rests for the hover time.
  /// </summary>
  public class ToolTip : IDisposable
  {
    private readonly Hashtable strings;
    private readonly Timer timer;
    private Control? activeControl;
    private System.Drawing.Point mousePoint;
    private readonly TextBlock textBlock;

    protected Popup tooltip { get; }

    /// <summary>
    /// Gets or sets whether tooltip should be active.
    /// </summary>
    public bool Active { get; set; } = true;
    /// <summary>
    /// Specifies the interval in milliseconds before the tooltip is hidden when no mouse movements occur.
    /// </summary>
    public int AutoPopDelay { get; set; }
    /// <summary>
    /// Specifies the interval in milliseconds before the tooltip is displayed when mouse hovers over a control.
    /// </summary>
    public int InitialDelay { get; set; }
    /// <summary>
    /// Specifies the speed in milliseconds before the tooltip is displayed again as the mouse moves around a toolTipped control.
    /// </summary>
    public int ReshowDelay { get; set; }
    /// <summary>
    /// Gets or sets whether tooltip should be displayed when control is not active.
    /// </summary>
    public bool ShowAlways { get; set; }

    #region Private Methods
    private void Control_MouseLeave(object sender, EventArgs e)
    {
      Hide(sender as Control);
    }

    #endregion Private Methods

    #region Public Methods
    public string GetToolTip(Control control)
    {
      // Unregistered controls give an empty string, not null.
      return (string)strings[control] ?? "";
    }

    public void SetToolTip(Control control, string? text)
    {
      // Mouse handlers are attached only the first time a control is registered, so calling again
      // with new text does not add duplicate handlers.
      if (!strings.ContainsKey(control))
      {
        control.MouseEnter += control_MouseEnter;
        control.MouseLeave += control_MouseLeave;
        control.MouseMove += control_MouseMove;
        control.MouseDown += control_MouseDown;
      }

      strings[control] = text;
      // Shows the new text at once if the pointer is already over the control, at the last stored
      // mouse position.
      if (control.control.IsPointerOver)
      {
        activeControl = control;
        ShowTooltip(control);
      }
    }
    #endregion Public methods

    #region Event handlers
    private void control_MouseEnter(object sender, EventArgs e)
    {
      timer.Start();
      activeControl = (Control)sender;
    }

    private void control_MouseLeave(object sender, EventArgs e)
    {
      timer.Stop();
      HideTooltip();
      activeControl = null;
    }

    private void control_MouseMove(object sender, MouseEventArgs e)
    {
      mousePoint = e.Location;
      // While the popup is open, moves do not restart the timer, so the tooltip does not jump to
      // follow the pointer.
      if (!tooltip.IsOpen)
      {
        timer.Stop();
        timer.Start();
      }
    }

    private void control_MouseDown(object sender, MouseEventArgs e)
    {
      timer.Stop();
      HideTooltip();
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      timer.Stop();
      // The control set on mouse enter is expected here; leaving stops the timer before clearing
      // it.
      ShowTooltip(activeControl!);
    }
    #endregion Event handlers

    #region Private Methods
    private void ShowTooltip(Control control)
    {
      // Nothing shows while inactive, or for a control whose text was cleared.
      if (!Active || string.IsNullOrEmpty(GetToolTip(control)))
        return;
      // In right-to-left layout X is measured from the right edge. The 20 units of vertical offset
      // are scaled by DPI, e.g. 40 pixels at a scale of 2, and so sit below the pointer.
      Show(GetToolTip(control), control,
        control.control.FlowDirection == Avalonia.Media.FlowDirection.RightToLeft ? control.Width - mousePoint.X : mousePoint.X,
        mousePoint.Y + (int)(20 * control.DpiScale));
    }
    private void HideTooltip()
    {
      // Runs on the UI thread so it can be called from any thread.
      Dispatcher.UIThread.InvokeAsync(
        () => tooltip.IsOpen = false
      );      
    }
    #endregion Private Methods

    #region public methods

    //
    // Summary:
    //     Shows a tooltip with the specified text in the specified location.
    //
    // Parameters:
    //   text:
    //     The tooltip text.
    //
    //   control:
    //     Control that will be associated with tooltip (e.g. displayed only when the mouse
    //     cursor is over this control).
    //
    //   x:
    //     X-coordinate, in client space, that will be tooltip's client base.
    //
    //   y:
    //     Y-coordinate, in client space, that will be tooltip's client base.
    //
    // Remarks:
    //     This method does not assign an area for which tooltip will be displayed. Tooltip
    //     is shown using passed control's client space. This method is used for compatibility.
    public void Show(string text, Control? control, int x, int y)
    {
      Dispatcher.UIThread.InvokeAsync(
        () => {
          // Converts device pixels to Avalonia units; at a scale of 1.5 an x of 30 becomes 20.
          x = (int)(x / control.DpiScale);
          y = (int)(y / control.DpiScale);
          tooltip.PlacementTarget = control.control;
          tooltip.HorizontalOffset = control.control.FlowDirection == Avalonia.Media.FlowDirection.RightToLeft ? control.Width / control.DpiScale - x : x;
          // Subtracts the control height because the popup is placed below the target's bottom
          // edge, making y relative to the control's top.
          tooltip.VerticalOffset = y - control.Height / control.DpiScale;
          tooltip.FlowDirection = control.control.FlowDirection;
          textBlock.Text = text;

          (tooltip as ISetLogicalParent).SetParent(control.control);
          Helper.CopyFont(control.control, textBlock); // Use same font as target control
          tooltip.IsOpen = true;
        }
      );
    }

    public void Hide(Control? control)
    {
      HideTooltip();
    }

    public void Dispose()
    {
      foreach (Control control in strings.Keys)
      {
        control.MouseEnter -= control_MouseEnter;
        control.MouseLeave -= control_MouseLeave;
        control.MouseMove -= control_MouseMove;
        control.MouseDown -= control_MouseDown;
      }
      timer.Dispose();
    }

    #endregion public methods

    #region Constructors
    public ToolTip()
    {
      strings = new Hashtable(0);
      textBlock = new TextBlock();
      tooltip = new Popup()
      {
        Placement = PlacementMode.BottomEdgeAlignedLeft,
        Child = new Border
        {
          Background = Application.GetResource<IBrush>("ToolTip.Background"),
          BorderBrush = Application.GetResource<IBrush>("ToolTip.Border"),
          BorderThickness = new Thickness(1),
          CornerRadius = new CornerRadius(3),
          Padding = new Thickness(6),
          Child = textBlock
        }
      };
      // Detaches the popup from its last target when it closes.
      tooltip.Closed += (s, e) => (tooltip as ISetLogicalParent).SetParent(null);

      timer = new Timer();
      // Delay before showing is the system hover time; InitialDelay and the other delay properties
      // are not used by the timer.
      timer.Interval = SystemInformation.MouseHoverTime;
      timer.Tick += timer_Tick;
    }

    public ToolTip(System.ComponentModel.IContainer container) :
      this()
    {
    }
    #endregion Constructors
  }
}
