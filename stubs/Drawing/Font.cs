// Small stand-in for the drawing library: font description and alignment values.
namespace System.Drawing
{
  [Flags]
  public enum FontStyle
  {
    Regular = 0,
    Bold = 1,
    Italic = 2,
    Underline = 4,
    Strikeout = 8,
  }

  public enum ContentAlignment
  {
    TopLeft = 0x001,
    TopCenter = 0x002,
    TopRight = 0x004,
    MiddleLeft = 0x010,
    MiddleCenter = 0x020,
    MiddleRight = 0x040,
    BottomLeft = 0x100,
    BottomCenter = 0x200,
    BottomRight = 0x400,
  }

  /// <summary>A font by family name, size in points and style.</summary>
  public class Font : IDisposable
  {
    public Font(string familyName, float emSize, FontStyle style)
    {
      Name = familyName;
      Size = emSize;
      Style = style;
    }

    public string Name { get; }
    public float Size { get; }
    public FontStyle Style { get; }

    // Holds no native resource.
    public void Dispose() { }
  }
}
