// Small stand-in for the drawing library: a Graphics that draws on a SkiaSharp canvas.
using SkiaSharp;

namespace System.Drawing
{
  public class Pen
  {
    public Pen(Color color, float width = 1) { Color = color; Width = width; }
    public Color Color { get; }
    public float Width { get; }
  }

  public class Brush
  {
    public Brush(Color color) { Color = color; }
    public Color Color { get; }
  }

  public static class Pens
  {
    public static Pen Black { get; } = new Pen(Color.Black);
  }

  public static class Brushes
  {
    public static Brush Black { get; } = new Brush(Color.Black);
  }

  public class Graphics : IDisposable
  {
    private readonly SKCanvas canvas;
    private readonly bool ownsCanvas;
    // canvas save level before the current clip, -1 when no clip was set
    private int clipSave = -1;

    public Graphics(SKCanvas canvas) : this(canvas, false) { }

    private Graphics(SKCanvas canvas, bool ownsCanvas)
    {
      this.canvas = canvas;
      this.ownsCanvas = ownsCanvas;
    }

    /// <summary>Scale applied to font sizes (the device pixels per unit of the target).</summary>
    public float FontScale { get; set; } = 1;

    public static Graphics FromImage(Image image) => new Graphics(new SKCanvas(image.bitmap), true);

    internal static SKColor ToSK(Color c) => new SKColor(c.R, c.G, c.B, c.A);

    private static SKPaint Stroke(Pen pen) =>
      new SKPaint { Color = ToSK(pen.Color), StrokeWidth = pen.Width, Style = SKPaintStyle.Stroke, IsAntialias = true };

    public void Clear(Color color) => canvas.Clear(ToSK(color));

    /// <summary>Replaces the clip region; the current transform is kept.</summary>
    public void SetClip(Rectangle rect)
    {
      var matrix = canvas.TotalMatrix;
      if (clipSave >= 0)
        canvas.RestoreToCount(clipSave);
      clipSave = canvas.Save();
      canvas.SetMatrix(matrix);
      canvas.ClipRect(new SKRect(rect.Left, rect.Top, rect.Right, rect.Bottom));
    }

    public void TranslateTransform(float dx, float dy) => canvas.Translate(dx, dy);

    /// <summary>
    /// One bitmap pixel becomes one canvas unit whatever the image's resolution, whereas
    /// System.Drawing draws an image at its physical size, scaled by its dpi against the target's.
    /// </summary>
    public void DrawImageUnscaled(Image image, int x, int y) => canvas.DrawBitmap(image.bitmap, x, y);

    public void DrawLine(Pen pen, int x1, int y1, int x2, int y2)
    {
      using var paint = Stroke(pen);
      canvas.DrawLine(x1, y1, x2, y2, paint);
    }

    public void DrawBezier(Pen pen, Point pt1, Point pt2, Point pt3, Point pt4)
    {
      using var paint = Stroke(pen);
      using var path = new SKPath();
      path.MoveTo(pt1.X, pt1.Y);
      path.CubicTo(pt2.X, pt2.Y, pt3.X, pt3.Y, pt4.X, pt4.Y);
      canvas.DrawPath(path, paint);
    }

    public void FillRectangle(Brush brush, Rectangle rect)
    {
      using var paint = new SKPaint { Color = ToSK(brush.Color), Style = SKPaintStyle.Fill };
      canvas.DrawRect(rect.X, rect.Y, rect.Width, rect.Height, paint);
    }

    public void Dispose()
    {
      if (clipSave >= 0)
        canvas.RestoreToCount(clipSave);
      clipSave = -1;
      if (ownsCanvas)
        canvas.Dispose();
      else
        canvas.Flush();
    }
  }
}
