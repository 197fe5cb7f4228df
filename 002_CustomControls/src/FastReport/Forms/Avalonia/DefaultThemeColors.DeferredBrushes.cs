/*
 * Holds a fixed table of packed color values and turns one entry into a new solid brush on
 * request, so a brush exists only once Build is called with its table position.
 */
using Avalonia.Media;

namespace FastReport.Forms.Avalonia
{
    public partial class DefaultThemeColors : global::Avalonia.Controls.ResourceDictionary
    {
        private static class DeferredBrushes
        {
            /// <summary>
            /// Entries are 32-bit ARGB values for Color.FromUInt32, all with alpha 0xFF; values
            /// repeat, so an entry is identified by its position.
            /// </summary>
            internal static readonly uint[] Colors =
            {
                0xFFC0C0C0,
                0xFFF2F2F2,
                0xFFC0C0C0,
                0xFFE0E0E0,
                0xFF505050,
                0xFFC0C0C0,
                0xFFE0E0E0,
                0xFFFFFFFF,
                0xFFC0C0C0,
                0xFF000000,
                0xFFC0C0C0,
                0xFFF0F0F0,
                0xFFF0F0F0,
                0xFFE0E0E0,
                0xFF000000,
                0xFF909090,
                0xFF505050,
                0xFFE0E0E0,
                0xFFE0E0E0,
            };

            /// <summary>
            /// Each call returns a fresh SolidColorBrush; an index outside 0 to 18 throws
            /// IndexOutOfRangeException.
            /// </summary>
            public static object Build(int index)
            {
                return new SolidColorBrush()
                {
                    Color = Color.FromUInt32(Colors[index])
                };
            }
        }
    }
}
