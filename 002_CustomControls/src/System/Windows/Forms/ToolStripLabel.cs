/*
 * Shows text and an image in a tool strip through a wrapped label control. Text reads and writes
 * go straight to that label. Resetting the image copies the item's image source to the label, and
 * applying a style copies the renderer's foreground to it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using System.Drawing;

namespace System.Windows.Forms
{
  public class ToolStripLabel : ToolStripItem
  {
    internal CustomControls.ToolStripLabel label { get; }

    public override string Text 
    { 
      get => label.Text;
      set => label.Text = value; 
    }
    
    public override void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      label.Foreground = r.Foreground;
    }

    internal override void ResetImage()
    {
      base.ResetImage();
      label.Image = ImageSource;
    }

    public ToolStripLabel() : base()
    {
      SetFlag(ControlFlags.CanSetHeight, false);
      label = new CustomControls.ToolStripLabel();
      SetControl(label);
      label.VerticalAlignment = VerticalAlignment.Center;
      TextAlign = ContentAlignment.MiddleLeft;
    }
  }
}
