namespace System.Windows.Forms
{
  public static class MessageBox
  {
    /// <summary>Shows a modal message window and returns the result of the button pressed (Cancel when closed).</summary>
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      return CustomControls.MessageWindow.Show(text, caption, buttons, icon);
    }
  }
}
