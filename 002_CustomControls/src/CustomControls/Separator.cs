/*
 * Separator that keeps its orientation in an IsVertical property, mirrored into the :isvertical
 * pseudo-class so styles can switch between a horizontal and a vertical look. When attached, it
 * walks its logical ancestors. If a ToolBar comes first, the separator takes the opposite of the
 * toolbar's orientation. If a menu comes first, it gets :isonmenu instead.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.LogicalTree;

namespace CustomControls
{
    
    [System.ComponentModel.DesignTimeVisible(false)]
    [PseudoClasses(":isvertical")]
    public class Separator : Avalonia.Controls.Separator
    {
        public static readonly StyledProperty<bool> IsVerticalProperty =
            AvaloniaProperty.Register<Separator, bool>(
                nameof(IsVertical));
        
        public bool IsVertical
        {
            get => GetValue(IsVerticalProperty);
            set => SetValue(IsVerticalProperty, value);
        }
        
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            // Only the nearest ToolBar or MenuBase counts, e.g. in a horizontal toolbar the
            // separator turns vertical so it divides buttons that sit side by side.
            foreach (var parent in this.GetLogicalAncestors())
            {
                if (parent is ToolBar toolBar)
                {
                    IsVertical = !toolBar.IsVertical;
                    return;
                }
                if (parent is MenuBase)
                {
                    PseudoClasses.Set(":isonmenu", true);
                    return;
                }
            }
        }
        
        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);

            // The pseudo-class is refreshed on each change, whether it comes from a toolbar or is
            // set directly.
            if (change.Property == IsVerticalProperty)
            {
                UpdatePseudoClasses();
            }
        }
        
        private void UpdatePseudoClasses()
        {
            PseudoClasses.Set(":isvertical", IsVertical);
        }
    }
}
