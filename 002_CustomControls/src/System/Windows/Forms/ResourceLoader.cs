/*
 * Reads embedded resources of this assembly named "<assembly name>.Resources.<resource>" and
 * returns them as a stream, image or cursor.
 */
using System.IO;
using System.Reflection;

namespace System.Windows.Forms
{
  internal class ResourceLoader
  {
    public static Stream GetStream(String resource)
    {
      var assembly = typeof(ResourceLoader).Assembly;
      var assemblyName = assembly.GetName().Name;
      return assembly.GetManifestResourceStream(assemblyName + ".Resources." + resource);
    }

    public static Drawing.Image GetBitmap(string resource)
    {
      return Drawing.Image.FromStream(GetStream(resource));
    }

    public static Cursor GetCursor(String resource, String name)
    {
      var stream = GetStream(resource);
      var result = new Cursor(stream, name);
      // Only the cursor's stream is disposed, because the image keeps reading from its stream.
      stream.Dispose();
      return result;
    }
  }
}
