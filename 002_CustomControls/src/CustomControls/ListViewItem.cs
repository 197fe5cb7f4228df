/*
 * List item that, for group rows, becomes non-focusable and ignores hit testing, and sets the
 * :isgroup pseudo-class for styling.
 */
using Avalonia.Controls;
using Avalonia.Controls.Metadata;

namespace CustomControls
{
	[PseudoClasses(":isgroup")]
	public class ListViewItem : ListBoxItem
	{
		internal void SetIsGroup(bool isGroup)
		{
			Focusable = IsHitTestVisible = !isGroup;
			PseudoClasses.Set(":isgroup", isGroup);
		}
	}
}
