using Avalonia.LogicalTree;

namespace CustomControls
{
    public partial class TreeNodeBase
    {
        /// <summary>
        /// The container of the last child, which carries IsLastNode down the last branch.
        /// </summary>
        internal TreeNodeBase LastChildItemsControl => ItemCount > 0 ? ContainerFromIndex(ItemCount - 1) as TreeNodeBase : null;

        protected override void OnAttachedToLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            base.OnAttachedToLogicalTree(e);
            TreeViewOwner = this.FindLogicalAncestorOfType<TreeView>();
        }

        protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromLogicalTree(e);
            TreeViewOwner = null;
        }
    }
}
