/*
 * Event data classes and their handler delegates for mouse, key, paint, layout, list drawing, drag
 * and scroll events. Each class takes its values in the constructor and exposes them read-only;
 * the few settable members (KeyPressEventArgs.Handled, MeasureItemEventArgs.ItemHeight,
 * DragEventArgs.Effect) are how a handler passes a result back through the same object.
 * DataObjectImpl wraps the dragged data so handlers can look it up by format name.
 */
using System.ComponentModel;
using Avalonia.Input;

namespace System.Windows.Forms
{
  /// <summary>
  /// Each delegate takes the sender and one of the typed argument classes below.
  /// </summary>
  public delegate void MouseEventHandler(object sender, MouseEventArgs e);
  public delegate void KeyEventHandler(object sender, KeyEventArgs e);
  public delegate void KeyPressEventHandler(object sender, KeyPressEventArgs e);
  public delegate void PreviewKeyDownEventHandler(object sender, PreviewKeyDownEventArgs e);
  public delegate void PaintEventHandler(object sender, PaintEventArgs e);
  public delegate void InvalidateEventHandler(object sender, InvalidateEventArgs e);
  public delegate void ControlEventHandler(object sender, ControlEventArgs e);
  public delegate void DragEventHandler(object sender, DragEventArgs e);
  public delegate void DrawItemEventHandler(object sender, DrawItemEventArgs e);
  public delegate void MeasureItemEventHandler(object sender, MeasureItemEventArgs e);

  /// <summary>Mouse event data; coordinates are in pixels relative to the control.</summary>
  public class MouseEventArgs : EventArgs
  {
    /// <summary>
    /// Values are stored exactly as given, with no conversion or range check.
    /// </summary>
    public MouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
    {
      Button = button;
      Clicks = clicks;
      X = x;
      Y = y;
      Delta = delta;
    }

    public MouseButtons Button { get; }
    public int Clicks { get; }
    public int X { get; }
    public int Y { get; }
    public int Delta { get; }
    /// <summary>
    /// Built from X and Y on each read, so it always matches them.
    /// </summary>
    public Drawing.Point Location => new Drawing.Point(X, Y);
  }

  public class KeyPressEventArgs : EventArgs
  {
    public KeyPressEventArgs(char keyChar) { KeyChar = keyChar; }
    public char KeyChar { get; }
    /// <summary>
    /// The only settable member, so a handler can mark the key as handled on the arguments it was
    /// given.
    /// </summary>
    public bool Handled { get; set; }
  }

  public class PreviewKeyDownEventArgs : EventArgs
  {
    /// <summary>
    /// KeyData may carry modifier bits; KeyData &amp; Keys.KeyCode gives the key alone, so Ctrl+S
    /// yields Keys.S.
    /// </summary>
    public PreviewKeyDownEventArgs(Keys keyData) { KeyData = keyData; }
    public Keys KeyData { get; }
  }

  public class LayoutEventArgs : EventArgs
  {
    public LayoutEventArgs(IComponent affectedComponent, string affectedProperty)
    {
      AffectedComponent = affectedComponent;
      AffectedProperty = affectedProperty;
    }

    public IComponent AffectedComponent { get; }
    public string AffectedProperty { get; }
  }

  public class InvalidateEventArgs : EventArgs
  {
    public InvalidateEventArgs(Drawing.Rectangle invalidRect) { InvalidRect = invalidRect; }
    public Drawing.Rectangle InvalidRect { get; }
  }

  public class ControlEventArgs : EventArgs
  {
    public ControlEventArgs(Control control) { Control = control; }
    public Control Control { get; }
  }

  public class PaintEventArgs : EventArgs
  {
    public PaintEventArgs(Drawing.Graphics graphics, Drawing.Rectangle clipRect)
    {
      Graphics = graphics;
      ClipRectangle = clipRect;
    }

    public Drawing.Graphics Graphics { get; }
    public Drawing.Rectangle ClipRectangle { get; }
  }

  public class DrawItemEventArgs : EventArgs
  {
    /// <summary>
    /// State is a flags set, so an item can be Selected and HotLight at once (1 | 64 = 65).
    /// </summary>
    public DrawItemEventArgs(Drawing.Graphics graphics, Drawing.Font font, Drawing.Rectangle rect, int index, DrawItemState state)
    {
      Graphics = graphics;
      Font = font;
      Bounds = rect;
      Index = index;
      State = state;
    }

    public Drawing.Graphics Graphics { get; }
    public Drawing.Font Font { get; }
    public Drawing.Rectangle Bounds { get; }
    public int Index { get; }
    public DrawItemState State { get; }
  }

  public class MeasureItemEventArgs : EventArgs
  {
    public MeasureItemEventArgs(Drawing.Graphics graphics, int index, int itemHeight)
    {
      Graphics = graphics;
      Index = index;
      ItemHeight = itemHeight;
    }

    public Drawing.Graphics Graphics { get; }
    public int Index { get; }
    /// <summary>
    /// Starts at the height passed in; a handler sets it to report the height it measured.
    /// </summary>
    public int ItemHeight { get; set; }
  }

  /// <summary>Drag-and-drop event data; coordinates are in pixels relative to the control.</summary>
  public class DragEventArgs : EventArgs
  {
    public DragEventArgs(DataObjectImpl data, int keyState, int x, int y, DragDropEffects allowedEffect, DragDropEffects effect)
    {
      Data = data;
      KeyState = keyState;
      X = x;
      Y = y;
      AllowedEffect = allowedEffect;
      Effect = effect;
    }

    public DataObjectImpl Data { get; }
    public int KeyState { get; }
    public int X { get; }
    public int Y { get; }
    public DragDropEffects AllowedEffect { get; }
    /// <summary>
    /// Effect is settable while AllowedEffect is not, so a handler picks the effect while the
    /// allowed set stays fixed.
    /// </summary>
    public DragDropEffects Effect { get; set; }
  }

  public class ScrollEventArgs : EventArgs
  {
    public ScrollEventArgs(ScrollEventType type, int newValue, ScrollOrientation scroll)
    {
      Type = type;
      NewValue = newValue;
      ScrollOrientation = scroll;
    }

    public ScrollEventType Type { get; }
    public int NewValue { get; }
    public ScrollOrientation ScrollOrientation { get; }
  }

  /// <summary>The dragged data, read by format name.</summary>
  public class DataObjectImpl
  {
    private readonly IDataObject data;

    public DataObjectImpl(IDataObject data) { this.data = data; }

    /// <summary>
    /// Both calls pass the format name straight to the wrapped data object.
    /// </summary>
    public bool GetDataPresent(string format) => data.Contains(format);
    public object GetData(string format) => data.Get(format);
  }
}
