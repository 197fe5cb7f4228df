/*
 * Event types for tool strip clicks and drop-down closing. The click arguments hold only the
 * clicked item. The closed arguments hold nothing and are raised anew by
 * ToolStripDropDownButtonBase each time its menu closes.
 */
namespace System.Windows.Forms
{
  public delegate void ToolStripItemClickedEventHandler(object sender, ToolStripItemClickedEventArgs e);
  public delegate void ToolStripDropDownClosedEventHandler(object sender, ToolStripDropDownClosedEventArgs e);

  public class ToolStripItemClickedEventArgs : EventArgs
  {
    public ToolStripItemClickedEventArgs(ToolStripItem clickedItem) { ClickedItem = clickedItem; }
    public ToolStripItem ClickedItem { get; }
  }

  public class ToolStripDropDownClosedEventArgs : EventArgs
  {
  }
}
