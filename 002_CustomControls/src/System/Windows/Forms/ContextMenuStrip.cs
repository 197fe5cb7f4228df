using Avalonia;
using Avalonia.Controls.Primitives.PopupPositioning;

namespace System.Windows.Forms
{
  /// <summary>
  /// A shortcut menu over <see cref="CustomControls.ContextMenuStrip"/>; its items flagged QatItem go
  /// to the quick-access toolbar when the menu enables one.
  /// </summary>
  public class ContextMenuStrip : ToolStripDropDown
  {
    private readonly CustomControls.ContextMenuStrip menu;

    /// <summary>Opens the menu at position, in pixels relative to control.</summary>
    public void Show(Control control, Drawing.Point position)
    {
      menu.Placement = Avalonia.Controls.PlacementMode.AnchorAndGravity;
      menu.PlacementAnchor = PopupAnchor.TopLeft;
      menu.PlacementGravity = PopupGravity.BottomRight;
      menu.PlacementRect = new Rect(position.X / control.DpiScale, position.Y / control.DpiScale, 1, 1);
      menu.PlacementTarget = control.control;
      Open();
    }

    /// <summary>Tells the menu's handlers which item was clicked.</summary>
    internal void DoItemClicked(ToolStripMenuItem item)
    {
      OnItemClicked(new ToolStripItemClickedEventArgs(item));
    }

    /// <summary>
    /// The menu's items are laid out anew from Items on each opening, as the quick-access toolbar
    /// takes its items out of the menu.
    /// </summary>
    private protected override void Open()
    {
      menu.Items.Clear();
      foreach (ToolStripItem item in Items)
        menu.Items.Add(item.control);
      menu.SetIsOpen(true);
    }

    public ContextMenuStrip() : this(new CustomControls.ContextMenuStrip())
    {
    }

    private ContextMenuStrip(CustomControls.ContextMenuStrip menu) : base(menu)
    {
      this.menu = menu;
    }
  }
}
