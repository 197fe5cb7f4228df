/*
 * Content container for one cell within a list view row.
 */
using Avalonia.Controls;

namespace CustomControls
{
	public class ListViewRowItem : ContentControl
	{
	}
}
