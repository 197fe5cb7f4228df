using Avalonia;
using Avalonia.Automation.Peers;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Metadata;

namespace CustomControls
{
    /// <summary>
    /// Represents a control that a user can select and clear.
    /// </summary>
    public class CheckBox : ToggleButton
    {
        /// <summary>
        /// Creates <see cref="AutomationPeer"/> for <see cref="CheckBox" />.
        /// </summary>
        /// <returns>
        /// The <see cref="AutomationPeer" /> for CheckBox.
        /// </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The stock check box peer is reused, so automation clients see this control as an
            // ordinary check box with its toggle state.
            return new CheckBoxAutomationPeer(this);
        }
    }
}
