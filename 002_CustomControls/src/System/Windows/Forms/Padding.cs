/*
 * A four-side value type that compares by value.
 */
namespace System.Windows.Forms
{
  /// <summary>Space inside or around a control, in pixels.</summary>
  public struct Padding
  {
    public static readonly Padding Empty = new Padding(0, 0, 0, 0);

    public Padding(int left, int top, int right, int bottom)
    {
      Left = left;
      Top = top;
      Right = right;
      Bottom = bottom;
    }

    /// <summary>
    /// These are settable members on a struct, so changing a copy, such as one returned by a
    /// property, leaves the original unchanged.
    /// </summary>
    public int Left { get; set; }
    public int Top { get; set; }
    public int Right { get; set; }
    public int Bottom { get; set; }

    public static bool operator ==(Padding a, Padding b) =>
      a.Left == b.Left && a.Top == b.Top && a.Right == b.Right && a.Bottom == b.Bottom;

    public static bool operator !=(Padding a, Padding b) => !(a == b);

    public override bool Equals(object obj) => obj is Padding p && p == this;

    /// <summary>
    /// Hashes the same four fields that == compares, so equal paddings hash alike.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
  }
}
