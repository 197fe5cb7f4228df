using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace CustomControls
{
    /// <summary>
    /// Checkbox editor that never stays open. Space or Enter toggles the value, and the edit ends
    /// immediately.
    /// </summary>
    public class CellCheckBoxEditor : CellEditor
    {
        public override void BeginEdit(string typedText)
        {
            base.BeginEdit(typedText);

            // The cell content built for this column is expected to be the CheckBox.
            var checkBox = CellContainer.Child as CheckBox;
            if (typedText == " " || typedText == "\n")
            {
                // toggle the checkbox value when the user presses the Space or Enter key
                checkBox.IsChecked = !checkBox.IsChecked.GetValueOrDefault();
            }

            // commit the value to the data source and revert back to the cell content
            // that was saved when this editor was started.
            Grid.EndEdit(false);
        }
    }
}
