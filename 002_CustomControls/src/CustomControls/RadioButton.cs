/*
 * Avalonia RadioButton subclass that adds nothing except hiding itself from design-time tooling.
 */
using Avalonia.Controls.Metadata;
using Avalonia.Controls.Primitives;
using System.ComponentModel;

namespace CustomControls
{

    [DesignTimeVisible(false)]
    public class RadioButton : Avalonia.Controls.RadioButton
    {
        
    }
}
