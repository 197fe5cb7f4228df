/*
 * Holds per-node layout state for a headered items control: whether the node is the last one at
 * its level, which is also pushed to LastChildItemsControl, and whether the node is expanded.
 */
using Avalonia;
using Avalonia.Automation.Peers;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;

namespace CustomControls
{
    public partial class TreeNodeBase : HeaderedItemsControl
    {
        public TreeView TreeViewOwner { get; private set; }

        /// <summary>
        /// Registered with only a getter, so bindings and SetValue cannot change it and only the
        /// CLR setter does.
        /// </summary>
        public static readonly DirectProperty<TreeNodeBase, bool> IsLastNodeProperty =
          AvaloniaProperty.RegisterDirect<TreeNodeBase, bool>(
              nameof(IsLastNode),
              control => control.IsLastNode);

        public bool IsLastNode
        {
            get { return _isLastNode; }
            set
            {
                SetAndRaise(IsLastNodeProperty, ref _isLastNode, value);
                // Skipped while LastChildItemsControl is null.
                LastChildItemsControl?.IsLastNode = value;
            }
        }
        private bool _isLastNode = false;

        public static readonly StyledProperty<bool> IsNodeExpandedProperty =
            AvaloniaProperty.Register<TreeNodeBase, bool>
            (nameof(IsNodeExpanded));
        public bool IsNodeExpanded
        {
            get { return GetValue(IsNodeExpandedProperty); }
            set { SetValue(IsNodeExpandedProperty, value); }
        }
    }
}
