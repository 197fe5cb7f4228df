/*
 * Presents a split button in which clicking the main part raises ButtonClick and clicking the
 * split part opens the inherited DropDown.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;

namespace System.Windows.Forms
{
  public class ToolStripSplitButton : ToolStripDropDownButtonBase
  {
    private readonly CustomControls.ToolStripSplitButton button;

    public event EventHandler ButtonClick;
    protected virtual void OnButtonClick(EventArgs e)
    {
      ButtonClick?.Invoke(this, e);
    }

    public ToolStripSplitButton()
    {
      button = new CustomControls.ToolStripSplitButton();
      SetButton(button);
      button.Click += (s,e) => OnButtonClick(EventArgs.Empty);
      // Show is called only when the drop-down is not already visible.
      button.SplitButtonClick += (s,e) => { if (!DropDown.Visible) DropDown.Show(this);} ;
    }
  }
}
