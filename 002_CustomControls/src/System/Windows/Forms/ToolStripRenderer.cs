/*
 * Empty base type that ToolStripProfessionalRenderer derives from.
 */
namespace System.Windows.Forms
{
    public class ToolStripRenderer
    {
        public ToolStripRenderer()
        {
        }
    }
}
