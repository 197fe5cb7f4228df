// Small stand-in for the drawing library: images held in SkiaSharp bitmaps (BGRA, premultiplied).
using System.Drawing.Imaging;
using System.IO;
using SkiaSharp;

namespace System.Drawing
{
  public abstract class Image : IDisposable
  {
    internal SKBitmap bitmap;

    public int Width => bitmap.Width;
    public int Height => bitmap.Height;
    /// <summary>
    /// A decoded image keeps 96 dpi here whatever its file records, unlike System.Drawing, which
    /// reads the resolution stored in the file.
    /// </summary>
    public float HorizontalResolution { get; protected set; } = 96;
    public float VerticalResolution { get; protected set; } = 96;

    public static Image FromStream(Stream stream) => new Bitmap(stream);

    public void Dispose()
    {
      bitmap?.Dispose();
      bitmap = null;
    }
  }

  public class Bitmap : Image
  {
    public Bitmap(int width, int height)
    {
      bitmap = new SKBitmap(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
      bitmap.Erase(SKColors.Transparent);
    }

    public Bitmap(Stream stream)
    {
      using var decoded = SKBitmap.Decode(stream) ?? throw new ArgumentException("The stream holds no image the decoder knows.");
      bitmap = decoded.Copy(SKColorType.Bgra8888);
    }

    /// <summary>
    /// This is always premultiplied here, whereas System.Drawing gives Format32bppArgb for new
    /// Bitmap(width, height) and keeps a decoded file's own format.
    /// </summary>
    public PixelFormat PixelFormat => PixelFormat.Format32bppPArgb;

    /// <summary>Gives direct access to the pixels of rect; the bitmap always keeps its own format.</summary>
    public BitmapData LockBits(Rectangle rect, ImageLockMode flags, PixelFormat format)
    {
      int stride = bitmap.RowBytes;
      return new BitmapData(rect.Width, rect.Height, stride,
        bitmap.GetPixels() + rect.Y * stride + rect.X * bitmap.BytesPerPixel);
    }

    public void UnlockBits(BitmapData data) => bitmap.NotifyPixelsChanged();

    public void SetResolution(float xDpi, float yDpi)
    {
      HorizontalResolution = xDpi;
      VerticalResolution = yDpi;
    }
  }

  public class Icon : IDisposable
  {
    private Bitmap image;

    public Icon(Stream stream) { image = new Bitmap(stream); }

    public Bitmap ToBitmap()
    {
      var copy = new Bitmap(image.Width, image.Height);
      using (var g = Graphics.FromImage(copy))
        g.DrawImageUnscaled(image, 0, 0);
      return copy;
    }

    public void Dispose() => image.Dispose();
  }
}

namespace System.Drawing.Imaging
{
  // GDI+ pixel format values.
  public enum PixelFormat
  {
    Format16bppGrayScale = 0x00101004,
    Format16bppRgb565 = 0x00021005,
    Format24bppRgb = 0x00021808,
    Format32bppRgb = 0x00022009,
    Format32bppArgb = 0x0026200A,
    Format32bppPArgb = 0x000E200B,
    Format64bppArgb = 0x0034400D,
  }

  public enum ImageLockMode
  {
    ReadOnly = 1,
  }

  public class BitmapData
  {
    internal BitmapData(int width, int height, int stride, IntPtr scan0)
    {
      Width = width;
      Height = height;
      Stride = stride;
      Scan0 = scan0;
    }

    public int Width { get; }
    public int Height { get; }
    public int Stride { get; }
    public IntPtr Scan0 { get; }
  }
}
