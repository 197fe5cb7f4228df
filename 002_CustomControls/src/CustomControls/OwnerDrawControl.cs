/*
 * Content control whose whole rendering is delegated to a Windows Forms-style owner control, which
 * paints into the Avalonia drawing context through DoPaint.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace CustomControls
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class OwnerDrawControl: ContentControl
    {
        private readonly System.Windows.Forms.Control owner;

        public override void Render(DrawingContext drawingContext)
        {
            owner.DoPaint(drawingContext);
        }

        public OwnerDrawControl(System.Windows.Forms.Control owner)
        {
            this.owner = owner;
        }
    }
}
