using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A tool button that opens a drop-down when clicked.
    /// </summary>
    [DesignTimeVisible(false)]
    public class ToolStripDropDownButton : DropDownButtonBase
    {
    }
}
