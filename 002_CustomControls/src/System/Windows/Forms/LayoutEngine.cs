using Avalonia.Threading;

namespace System.Windows.Forms
{
  /// <summary>
  /// Dock and Anchor layout of a control's children, in pixels. A size change of the owner moves its
  /// anchored children at once; docking is queued on the UI dispatcher, so it runs once the owner's
  /// new size is stored. Size changes made while the layout is suspended move no anchored child (as
  /// when a form is sized after its children are added).
  /// </summary>
  internal class LayoutEngine
  {
    private readonly Control owner;
    private int suspendCount;
    private bool queued;

    public LayoutEngine(Control owner)
    {
      this.owner = owner;
    }

    public void AddTransaction()
    {
      AddTransaction(0, 0);
    }

    public void AddTransaction(int dx, int dy)
    {
      if (suspendCount > 0)
        return;
      if (dx != 0 || dy != 0)
        foreach (Control c in owner.Controls)
          if (c.Dock == DockStyle.None)
            Anchor(c, dx, dy);
      Queue();
    }

    public void SuspendLayout()
    {
      suspendCount++;
    }

    public void ResumeLayout(bool performLayout)
    {
      if (suspendCount > 0)
        suspendCount--;
      if (performLayout)
        Queue();
    }

    private void Queue()
    {
      if (suspendCount > 0 || queued)
        return;
      queued = true;
      Dispatcher.UIThread.Post(Perform);
    }

    private void Perform()
    {
      queued = false;
      if (suspendCount > 0 || owner.IsDisposed)
        return;
      var p = owner.Padding;
      var r = owner.DisplayRectangle;
      r = new Drawing.Rectangle(r.X + p.Left, r.Y + p.Top, r.Width - p.Left - p.Right, r.Height - p.Top - p.Bottom);
      // The last control in the collection is docked first; the first one gets what is left.
      for (int i = owner.Controls.Count - 1; i >= 0; i--)
      {
        Control c = owner.Controls[i];
        if (c.Dock == DockStyle.None || !c.Visible)
          continue;
        switch (c.Dock)
        {
          case DockStyle.Top:
            c.Bounds = new Drawing.Rectangle(r.X, r.Y, r.Width, c.Height);
            r = new Drawing.Rectangle(r.X, r.Y + c.Height, r.Width, r.Height - c.Height);
            break;
          case DockStyle.Bottom:
            c.Bounds = new Drawing.Rectangle(r.X, r.Bottom - c.Height, r.Width, c.Height);
            r.Height -= c.Height;
            break;
          case DockStyle.Left:
            c.Bounds = new Drawing.Rectangle(r.X, r.Y, c.Width, r.Height);
            r = new Drawing.Rectangle(r.X + c.Width, r.Y, r.Width - c.Width, r.Height);
            break;
          case DockStyle.Right:
            c.Bounds = new Drawing.Rectangle(r.Right - c.Width, r.Y, c.Width, r.Height);
            r.Width -= c.Width;
            break;
          case DockStyle.Fill:
            c.Bounds = r;
            break;
        }
      }
      owner.OnLayout();
    }

    /// <summary>
    /// A side anchored on both ends stretches, one anchored on the far end only moves, and one
    /// anchored on neither end keeps its centre.
    /// </summary>
    private static void Anchor(Control c, int dx, int dy)
    {
      var a = c.Anchor;
      int x = c.Left, y = c.Top, w = c.Width, h = c.Height;
      Shift(a.HasFlag(AnchorStyles.Left), a.HasFlag(AnchorStyles.Right), dx, ref x, ref w);
      Shift(a.HasFlag(AnchorStyles.Top), a.HasFlag(AnchorStyles.Bottom), dy, ref y, ref h);
      c.Bounds = new Drawing.Rectangle(x, y, w, h);
    }

    private static void Shift(bool near, bool far, int delta, ref int pos, ref int size)
    {
      if (near && far)
        size += delta;
      else if (far)
        pos += delta;
      else if (!near)
        pos += delta / 2;
    }
  }
}
