using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Metadata;
using Avalonia.Interactivity;

namespace CustomControls
{
    /// <summary>
    /// Represents an element that can contain child <see cref="TreeViewItem"/> controls.
    /// </summary>
    [PseudoClasses(":pressed", ":selected", ":pointerover", ":empty")]
    public partial class TreeViewItem : HeaderedItemsControl
    {
    }
}
