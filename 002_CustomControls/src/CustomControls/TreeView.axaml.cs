using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using Avalonia.Metadata;

namespace CustomControls
{
    /// <summary>
    /// Represents a control that displays a list of items in an expandable and selectable tree.
    /// </summary>
    [PseudoClasses(":empty")]
    public partial class TreeView : Avalonia.Controls.TreeView
    {
    }
}
