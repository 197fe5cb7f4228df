/*
 * Adds no members to Avalonia's NumericUpDown; hidden from design-time tools.
 */
namespace CustomControls
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public class NumericUpDown: Avalonia.Controls.NumericUpDown
    {
    }
}
