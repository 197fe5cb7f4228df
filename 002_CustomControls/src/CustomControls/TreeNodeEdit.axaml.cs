using Avalonia;
using Avalonia.Controls;

namespace CustomControls;

/// <summary>
/// Its own type so styles can target the in-place edit box apart from other text boxes.
/// </summary>
public class TreeNodeEdit : TextBox
{
    protected override System.Type StyleKeyOverride => typeof(TreeNodeEdit);
}
