namespace System.Windows.Forms
{
  /// <summary>
  /// A tool strip button with a drop-down: its drop-down items are shown in <see cref="DropDown"/>,
  /// and the button shows whether the drop-down is open.
  /// </summary>
  public class ToolStripDropDownButtonBase : ToolStripDropDownItem
  {
    private CustomControls.DropDownButtonBase button;

    public ToolStripDropDown DropDown { get; }

    public override string Text
    {
      get => button.Text;
      set => button.Text = value;
    }

    protected void SetButton(CustomControls.DropDownButtonBase button)
    {
      this.button = button;
      SetControl(button);
    }

    internal override void ResetImage()
    {
      base.ResetImage();
      button.Image = ImageSource;
    }

    internal override void AddChild(Control child) => DropDown.AddChild(child);

    internal override void RemoveChild(Control child) => DropDown.RemoveChild(child);

    internal override void SetChildIndex(Control child, int index) => DropDown.SetChildIndex(child, index);

    public ToolStripDropDownButtonBase()
    {
      DropDown = new ToolStripDropDown();
      DropDown.Menu.Opened += (s, e) =>
      {
        button.IsDropDownOpen = true;
        OnDropDownOpened(EventArgs.Empty);
      };
      DropDown.Menu.Closed += (s, e) =>
      {
        button.IsDropDownOpen = false;
        OnDropDownClosed(new ToolStripDropDownClosedEventArgs());
      };
    }
  }
}
