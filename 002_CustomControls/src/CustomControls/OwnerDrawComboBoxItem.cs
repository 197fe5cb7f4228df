/*
 * Draws and measures a combo box entry by handing the work to the owning combo box's OnDrawItem
 * and OnMeasureItem handlers. It works out which entry it is from where it sits in the visual
 * tree. Inside a ComboBoxItem it reports that item's index, selection and pointer state. Otherwise
 * it stands for the combo's edit area and shows the selected index with the ComboBoxEdit flag. The
 * bitmap drawing itself is done by the inherited OnDrawItem.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.VisualTree;

namespace CustomControls
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class OwnerDrawComboBoxItem : OwnerDrawItem
    {
        public override void Render(DrawingContext drawingContext)
        {
            var container = this.FindAncestorOfType<ComboBoxItem>();

            ComboBoxBase cbx = null;
            var index = 0;
            var isSelected = false;
            var isHot = false;
            var isEdit = false;
            
            if (container != null)
            {
                // The item's index is its position among the containers of its parent combo box.
                cbx = container.Parent as ComboBoxBase;
                index = cbx.IndexFromContainer(container);
                isSelected = container.IsSelected;
                isHot = container.IsPointerOver;
            }
            else
            {
                // With no item container above it, this instance sits in the closed combo's
                // selection area, so isSelected and isHot stay false.
                cbx = this.FindAncestorOfType<ComboBoxBase>();
                index = cbx.SelectedIndex;
                isEdit = true;
            }
            
            OnDrawItem(drawingContext, index, isSelected, 
                cbx.IsEnabled, 
                isHot, 
                isEdit, 
                cbx.OnDrawItem);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            var container = this.FindAncestorOfType<ComboBoxItem>();
            
            ComboBoxBase cbx = null;
            // When measuring outside a container, -1 is passed on rather than the selected index
            // that Render uses.
            int index = -1;

            if (container != null)
            {
                cbx = container.Parent as ComboBoxBase;
                index = cbx.IndexFromContainer(container);
            }
            else
                cbx = this.FindAncestorOfType<ComboBoxBase>();
            
            // The size measured by the base template goes to the combo box, and whatever it
            // returns becomes this control's desired size.
            return cbx.OnMeasureItem(index, base.MeasureOverride(constraint));
        }
    }
}
