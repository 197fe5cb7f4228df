/*
 * Draws and measures a list box entry through the owning ListBox's OnDrawItem and OnMeasureItem
 * handlers, using the index of the enclosing ListBoxItem. Selection is reported only while the
 * list is enabled, and the ComboBoxEdit flag is never set.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.VisualTree;

namespace CustomControls
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class OwnerDrawListBoxItem : OwnerDrawItem
    {
        public override void Render(DrawingContext drawingContext)
        {
            var container = this.FindAncestorOfType<ListBoxItem>();
            var lbx = this.FindAncestorOfType<ListBox>();
            
            int index = lbx.IndexFromContainer(container);

            // An index of -1 means the container is not an item of this list, so nothing is drawn.
            // MeasureOverride still passes -1 on to OnMeasureItem.
            if (index != -1)
            {
            OnDrawItem(drawingContext,
                       index,
                       container.IsSelected  == true    && lbx.IsEnabled,
                       lbx.IsEnabled,
                       container.IsPointerOver,
                       false,
                       lbx.OnDrawItem);
            }
        }
        
        protected override Size MeasureOverride(Size constraint)
        {
            var container = this.FindAncestorOfType<ListBoxItem>();
            var lbx = this.FindAncestorOfType<ListBox>();

            int index = lbx.IndexFromContainer(container);
            
            return lbx.OnMeasureItem(index, base.MeasureOverride(constraint));
        }
    }
}
