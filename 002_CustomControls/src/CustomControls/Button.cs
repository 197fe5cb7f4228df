using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Metadata;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// Represents a button.
    /// </summary>
    [DesignTimeVisible(false)]
    public class Button : ButtonBase
    {
    }
}
