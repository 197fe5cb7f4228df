using Avalonia.Controls;
using Avalonia.Controls.Primitives.PopupPositioning;

namespace System.Windows.Forms
{
  /// <summary>
  /// A strip of items over an Avalonia items control (a <see cref="CustomControls.ToolBar"/> by
  /// default); the items' Avalonia controls are its items.
  /// </summary>
  public class ToolStrip : Control
  {
    private ToolStripRenderer renderer;
    private readonly ItemsControl itemsControl;

    public ToolStripItemCollection Items { get; }

    /// <summary>Setting a professional renderer restyles the items already on the strip.</summary>
    public ToolStripRenderer Renderer
    {
      get => renderer;
      set
      {
        renderer = value;
        if (value is ToolStripProfessionalRenderer r)
          foreach (ToolStripItem item in Items)
            item.ApplyStyle(r);
      }
    }

    public event ToolStripItemClickedEventHandler ItemClicked;

    protected virtual void OnItemClicked(ToolStripItemClickedEventArgs e)
    {
      ItemClicked?.Invoke(this, e);
    }

    internal override void AddChild(Control child) => itemsControl.Items.Add(child.control);

    internal override void RemoveChild(Control child) => itemsControl.Items.Remove(child.control);

    internal override void SetChildIndex(Control child, int index) => itemsControl.Items.Insert(index, child.control);

    public ToolStrip() : this(new CustomControls.ToolBar())
    {
    }

    internal ToolStrip(ItemsControl itemsControl)
    {
      this.itemsControl = itemsControl;
      // Pointer input belongs to the items.
      SetFlag(ControlFlags.HandlesPointerEvents, false);
      SetControl(itemsControl);
      Items = new ToolStripItemCollection(this);
    }
  }

  /// <summary>A tool strip shown as a pop-up menu below a control.</summary>
  public class ToolStripDropDown : ToolStrip
  {
    internal ContextMenu Menu { get; }

    /// <summary>True while the drop-down is open; setting it opens it again where it was last shown, or closes it.</summary>
    public override bool Visible
    {
      get => Menu.IsOpen;
      set
      {
        if (!value)
          Menu.Close();
        else if (!Menu.IsOpen && Menu.PlacementTarget != null)
          Open();
      }
    }

    /// <summary>Opens the drop-down under the control, aligned to its left edge.</summary>
    public void Show(Control control)
    {
      Menu.Placement = PlacementMode.BottomEdgeAlignedLeft;
      Menu.PlacementTarget = control.control;
      Open();
    }

    private protected virtual void Open()
    {
      Menu.Open(Menu.PlacementTarget);
    }

    public ToolStripDropDown() : this(new ContextMenu())
    {
    }

    internal ToolStripDropDown(ContextMenu menu) : base(menu)
    {
      Menu = menu;
    }
  }
}
