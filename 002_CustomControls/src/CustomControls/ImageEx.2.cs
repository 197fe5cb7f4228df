using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace CustomControls
{
    public class ImageEx : Image
    {
        /// <summary>
        /// Draws the source stretched to the full bounds, ignoring Stretch; with no source nothing
        /// is drawn.
        /// </summary>
        public override void Render(DrawingContext context)
        {
            if (Source != null)
                context.DrawImage(Source, new Rect(Bounds.Size));
        }
    }
}
