/*
 * Supplies a drop-down property editor for AnchorStyles values. EditValue asks the provider for
 * the editor service and opens an AnchorSelector seeded with the current flags. It then returns
 * whatever flags the selector holds once the drop-down call returns. The selector draws a black
 * centre box with one connector per side: a straight line when that side is set and an S-curve
 * when it is not. A mouse release in one of four edge zones flips that side's flag and repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;

namespace System.Windows.Forms.Design
{
  public sealed class AnchorEditor : UITypeEditor
  {
    public AnchorEditor() { }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      IWindowsFormsEditorService edsvc = null;

      if (provider != null)
        edsvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

      // Without a provider or an editor service, the incoming value is returned untouched.
      if (edsvc != null)
      {
        using AnchorSelector selector = new AnchorSelector(edsvc, (AnchorStyles)value);
        edsvc.DropDownControl(selector);
        // This is read only after DropDownControl returns, so it holds every toggle made in the
        // selector.
        value = selector.AnchorStyles;
      }
      return value;
    }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }
  }

  class AnchorSelector : UserControl
  {
    AnchorStyles styles;
    public AnchorStyles AnchorStyles { get { return styles; } }

    public AnchorSelector(IWindowsFormsEditorService editorService, AnchorStyles startup)
    {
      styles = startup;
      Size = new Size(150, 120);
      BackColor = Color.White;
    }

    void PaintState(Graphics g, int x1, int y1, int x2, int y2, AnchorStyles side)
    {
      if ((styles & side) != 0)
      {
        g.DrawLine(Pens.Black, x1, y1, x2, y2);
      }
      else
      {
        // An offset of 10 goes across the line. For the top connector at 150x120 the curve runs
        // from (75,0) through control points (85,20) and (65,20) to (75,40).
        int offsetX = (x1 == x2) ? 10 : 0;
        int offsetY = (y1 == y2) ? 10 : 0;
        g.DrawBezier(Pens.Black, new Point(x1, y1), new Point((x1 + x2) / 2 + offsetX, (y1 + y2) / 2 - offsetY), new Point((x1 + x2) / 2 - offsetX, (y1 + y2) / 2 + offsetY), new Point(x2, y2));
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      Graphics g = e.Graphics;
      // At the default 150x120 size, sx=50 and sy=40, so the box spans (50,40) to (100,80), and
      // mx=75, my=60.
      int sx = (Width / 3), sy = (Height / 3);
      int mx = Width / 2, my = Height / 2;
      g.FillRectangle(Brushes.Black, new Rectangle(sx, sy, sx, sy));

      // Left
      PaintState(g, 0, my, sx, my, AnchorStyles.Left);

      // Right
      PaintState(g, (sx * 2), my, Width, my, AnchorStyles.Right);

      // Top
      PaintState(g, mx, 0, mx, sy, AnchorStyles.Top);

      // Bottom
      PaintState(g, mx, (sy * 2), mx, Height, AnchorStyles.Bottom);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      int sx = (Width / 3), sy = (Height / 3);

      // The zones use strict bounds on the cross axis. Corners and exact box edges toggle nothing,
      // but Invalidate still repaints.
      if (e.X <= sx && e.Y > sy && e.Y < (sy * 2))
      {
        styles ^= AnchorStyles.Left;
      }
      else if (e.Y < sy && e.X > sx && e.X < (sx * 2))
      {
        styles ^= AnchorStyles.Top;
      }
      else if (e.X > (sx * 2) && e.Y > sy && e.Y < (sy * 2))
      {
        styles ^= AnchorStyles.Right;
      }
      else if (e.Y > (sy * 2) && e.X > sx && e.X < (sx * 2))
      {
        styles ^= AnchorStyles.Bottom;
      }
      Invalidate();
    }
  }
}
