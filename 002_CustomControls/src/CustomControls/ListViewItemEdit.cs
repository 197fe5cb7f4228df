/*
 * In-place editor for a list view item taken from its DataContext: accept and cancel end that
 * item's edit, and refocusing goes to the enclosing list view item.
 */
using Avalonia.VisualTree;
using System.ComponentModel;

namespace CustomControls
{
	[DesignTimeVisible(false)]
	public class ListViewItemEdit : InplaceEdit
	{
		private System.Windows.Forms.ListViewItem EditedItem => base.DataContext as System.Windows.Forms.ListViewItem;

		protected override void AcceptEdit()
		{
			EditedItem?.EndEdit(cancel: false);
		}

		protected override void CancelEdit()
		{
			EditedItem?.EndEdit(cancel: true);
		}

		protected override void FocusEditedItem()
		{
			(this.FindAncestorOfType<ListViewItem>())?.Focus();
		}
	}
}
