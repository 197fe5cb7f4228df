/*
 * Adds checked, selected and grouped-node state to a tree node as Avalonia properties that
 * bindings and styles can observe. IsChecked and IsSelected are direct properties backed by
 * private fields, and SetAndRaise raises a change notification only when the stored value actually
 * changes. IsGroupedNode is a styled property kept in the property system.
 */
using Avalonia;
using Avalonia.Automation.Peers;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Generators;
using Avalonia.Input;
using Avalonia.Controls.Metadata;

namespace CustomControls
{
    public class TreeItemBase : TreeNodeBase, ISelectable
    {
        public static readonly DirectProperty<TreeItemBase, bool?> IsCheckedProperty =
            AvaloniaProperty.RegisterDirect<TreeItemBase, bool?>(
                nameof(IsChecked),
                o => o.IsChecked,
                (o, v) => o.IsChecked = v);

        /// <summary>
        /// Nullable, so a third, indeterminate state can be held, but a new item starts at false
        /// rather than null.
        /// </summary>
        public bool? IsChecked
        {
            get { return _isChecked; }
            set { SetAndRaise(IsCheckedProperty, ref _isChecked, value); }
        }
        private bool? _isChecked = false;

        public static readonly DirectProperty<TreeItemBase, bool> IsSelectedProperty =
            AvaloniaProperty.RegisterDirect<TreeItemBase, bool>(
                nameof(IsSelected),
                o => o.IsSelected,
                (o,v) => o.IsSelected = v);

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetAndRaise(IsSelectedProperty, ref _isSelected, value); }
        }
        private bool _isSelected;

        public static readonly StyledProperty<bool> IsGroupedNodeProperty =
            AvaloniaProperty.Register<TreeNodeBase, bool>(
                nameof(IsGroupedNode));
        public bool IsGroupedNode
        {
            get { return GetValue(IsGroupedNodeProperty); }
            set { SetValue(IsGroupedNodeProperty, value); }
        }
    }
}
