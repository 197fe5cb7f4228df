/*
 * Presents a toolstrip separator backed by a CustomControls.Separator that stretches to fill its
 * slot. The only styling it takes from the renderer is the SeparatorDark border brush.
 */
using Avalonia.Controls;
using Avalonia.Media;


namespace System.Windows.Forms
{
  public class ToolStripSeparator : ToolStripItem
  {
    private CustomControls.Separator separator;

    /// <inheritdoc/>
    public override void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      separator.BorderBrush = r.SeparatorDark;
    }

    #region Constructors
    public ToolStripSeparator(bool vertical = false)
    {
      separator = new CustomControls.Separator();
      SetControl(separator);     
      separator.HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch;
      separator.VerticalAlignment = Avalonia.Layout.VerticalAlignment.Stretch;
      // The orientation comes only from the constructor argument; the default false gives a
      // non-vertical separator.
      separator.IsVertical = vertical;
    }
    #endregion Constructors
  }
}
