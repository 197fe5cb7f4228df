/*
 * Presents a status-bar label that takes its foreground colour from the renderer's status-bar
 * brush.
 */
using Avalonia.Media;

namespace System.Windows.Forms
{
  public class ToolStripStatusLabel : ToolStripLabel
  {
    private bool spring;
    public bool Spring
    {
      get => spring;
      set
      {
        // Turning Spring on forces AutoSize off; turning it off leaves AutoSize as it was.
        spring = value;
        if (value)
          AutoSize = false;
      }
    }

    /// <inheritdoc/>
    public override void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      label.Foreground = r.StatusBarForeground;
    }
    #region Constructors
    public ToolStripStatusLabel() :base() { }

    public ToolStripStatusLabel(System.Drawing.Image image) : this()
    {
      Image = image;
    }
    #endregion Constructors

  }
}
