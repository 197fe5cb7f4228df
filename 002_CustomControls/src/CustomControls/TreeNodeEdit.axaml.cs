using Avalonia;
using Avalonia.Controls;
using Avalonia.VisualTree;

namespace CustomControls;

/// <summary>
/// Its own type so styles can target the in-place edit box apart from other text boxes.
/// Enter keeps the typed text, Escape or leaving the box puts the old text back.
/// </summary>
public class TreeNodeEdit : InplaceEdit
{
    protected override System.Type StyleKeyOverride => typeof(TreeNodeEdit);

    private System.Windows.Forms.TreeNode EditedNode => DataContext as System.Windows.Forms.TreeNode;

    protected override void AcceptEdit() => EditedNode?.EndEdit(cancel: false);

    protected override void CancelEdit() => EditedNode?.EndEdit(cancel: true);

    protected override void FocusEditedItem() => this.FindAncestorOfType<Avalonia.Controls.TreeViewItem>()?.Focus();
}
