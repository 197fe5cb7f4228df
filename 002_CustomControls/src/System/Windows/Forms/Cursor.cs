using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Input;

namespace System.Windows.Forms
{
  /// <summary>A mouse cursor; the Avalonia cursor is made when first set on a control.</summary>
  public class Cursor
  {
    private readonly StandardCursorType type;
    private readonly Avalonia.Media.Imaging.Bitmap image;
    private Avalonia.Input.Cursor cursor;

    internal Cursor(StandardCursorType type)
    {
      this.type = type;
    }

    /// <summary>Reads the cursor image from stream; its hot spot is the top-left corner.</summary>
    public Cursor(IO.Stream stream, string name)
    {
      image = new Avalonia.Media.Imaging.Bitmap(stream);
    }

    internal void SetCursor(TemplatedControl control)
    {
      cursor ??= image != null ? new Avalonia.Input.Cursor(image, new PixelPoint(0, 0)) : new Avalonia.Input.Cursor(type);
      control.Cursor = cursor;
    }
  }

  public static class Cursors
  {
    public static Cursor Default { get; } = new Cursor(StandardCursorType.Arrow);
  }
}
