using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A tool button, as placed on a <see cref="ToolBar"/>; its colours come from the ToolButton.* resources.
    /// </summary>
    [DesignTimeVisible(false)]
    public class ToolStripButton : ButtonBase
    {
    }
}
