// Small stand-in for the drawing library: the design-time value editor base.
using System.ComponentModel;

namespace System.Drawing.Design
{
  public enum UITypeEditorEditStyle
  {
    None = 1,
    DropDown = 3,
  }

  public class UITypeEditor
  {
    public virtual object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) => value;

    public virtual UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.None;
  }
}
