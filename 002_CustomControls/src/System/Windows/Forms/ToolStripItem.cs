using Avalonia.Controls;

namespace System.Windows.Forms
{
  /// <summary>
  /// Base of the items of tool strips, menus and drop-downs; it keeps the item's image, the
  /// owner item it was added under, and styles itself from its tool strip's renderer.
  /// </summary>
  public class ToolStripItem : Control
  {
    private Drawing.Image image;
    private Drawing.ContentAlignment textAlign;

    public Drawing.Image Image
    {
      get => image;
      set { image = value; ResetImage(); }
    }

    /// <summary>The image as an Avalonia bitmap at the item's device dpi, so one image pixel is one screen pixel.</summary>
    internal Avalonia.Media.IImage ImageSource { get; private set; }

    public Drawing.ContentAlignment TextAlign
    {
      get => textAlign;
      set
      {
        textAlign = value;
        Helper.GetContentAlignment(value, out var h, out var v);
        control.SetValue(ContentControl.HorizontalContentAlignmentProperty, h);
        control.SetValue(ContentControl.VerticalContentAlignmentProperty, v);
      }
    }

    /// <summary>The drop-down item this item was added under; null for an item placed directly on a tool strip.</summary>
    public ToolStripItem OwnerItem { get; private set; }

    internal void SetOwnerItem(ToolStripItem ownerItem) => OwnerItem = ownerItem;

    /// <summary>The tool strip the item (or the top of its owner chain) is placed on, or null.</summary>
    internal ToolStrip GetToolStrip()
    {
      Control c = OwnerItem ?? Parent;
      while (c != null && !(c is ToolStrip))
        c = (c as ToolStripItem)?.OwnerItem ?? c.Parent;
      return c as ToolStrip;
    }

    /// <summary>Rebuilds <see cref="ImageSource"/>, whose dpi follows the item's current place.</summary>
    internal virtual void ResetImage()
    {
      ImageSource = image == null ? null : Helper.GetImage(image, DeviceDpi, DeviceDpi);
    }

    /// <summary>Styles the item from its tool strip's renderer when that is a professional one.</summary>
    public void ApplyStyle()
    {
      if (GetToolStrip()?.Renderer is ToolStripProfessionalRenderer r)
        ApplyStyle(r);
    }

    public virtual void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      control.Foreground = r.Foreground;
    }

    public ToolStripItem()
    {
      // The item's Avalonia control takes the pointer itself and raises the item's clicks.
      SetFlag(ControlFlags.HandlesPointerEvents, false);
    }
  }
}
