using Avalonia.Automation.Peers;
using Avalonia.Controls.Primitives;

namespace CustomControls
{
    /// <summary>
    /// Automation peer of <see cref="CheckBox"/>: a toggle button that reports itself as a check box.
    /// </summary>
    public class CheckBoxAutomationPeer : ToggleButtonAutomationPeer
    {
        public CheckBoxAutomationPeer(ToggleButton owner) : base(owner)
        {
        }

        protected override AutomationControlType GetAutomationControlTypeCore() => AutomationControlType.CheckBox;
    }
}
