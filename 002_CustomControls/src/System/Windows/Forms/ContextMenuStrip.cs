using Avalonia;
using Avalonia.Controls.Primitives.PopupPositioning;

namespace System.Windows.Forms
{
  /// <summary>A shortcut menu over an Avalonia context menu.</summary>
  public class ContextMenuStrip : Control
  {
    private readonly Avalonia.Controls.ContextMenu menu = new Avalonia.Controls.ContextMenu();

    public ContextMenuStrip()
    {
      SetControl(menu);
    }

    /// <summary>Opens the menu at position, in pixels relative to control.</summary>
    public void Show(Control control, Drawing.Point position)
    {
      menu.Placement = Avalonia.Controls.PlacementMode.AnchorAndGravity;
      menu.PlacementAnchor = PopupAnchor.TopLeft;
      menu.PlacementGravity = PopupGravity.BottomRight;
      menu.PlacementRect = new Rect(position.X / control.DpiScale, position.Y / control.DpiScale, 1, 1);
      menu.Open(control.control);
    }
  }
}
