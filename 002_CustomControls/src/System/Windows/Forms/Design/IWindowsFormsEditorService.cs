namespace System.Windows.Forms.Design
{
  /// <summary>Service a value editor uses to show its drop-down control.</summary>
  public interface IWindowsFormsEditorService
  {
    void DropDownControl(Control control);
  }
}
