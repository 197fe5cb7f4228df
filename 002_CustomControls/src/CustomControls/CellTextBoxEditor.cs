/*
 * Edits a grid cell through a text box. BeginEdit puts a text box, bound to the column's
 * DataPropertyName, into the cell container and can seed it with the text the user typed. The box
 * focuses itself once attached, and it ends the grid's edit: Enter or losing focus accepts, and
 * Escape cancels.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;

namespace CustomControls;

public class CellTextBoxEditor : CellEditor
{
    public override void BeginEdit(string typedText)
    {
        base.BeginEdit(typedText);
        var control = new CellTextBox
        {
            Grid = Grid,
            Theme = Grid.CellTextBoxTheme,
            [!TextBox.TextProperty] = new Binding(Column.DataPropertyName)
        };
        CellContainer.Child = control;
        // A lone newline opens the editor on the bound value instead of replacing it with typed
        // text.
        if (typedText != null && typedText != "\n")
        {
            control.Text = typedText;
            // The caret goes after the seeded text, so further typing appends to it.
            control.SelectionStart = control.SelectionEnd = typedText.Length;
        }
    }

    private class CellTextBox : TextBox
    {
        internal GridView Grid { get; set; }

        public CellTextBox()
        {
            this.AttachedToVisualTree += (s, e) =>
            {
                Focus();
                SelectAll();
            };
            this.LostFocus += (s, e) =>
            {
                AcceptEdit();
            };
            this.KeyDown += (s, e) =>
            {
                // Marking the key handled keeps Escape and Enter from also reaching the grid's own
                // key handling.
                if (e.Key == Key.Escape)
                {
                    CancelEdit();
                    e.Handled = true;
                }
                else if (e.Key == Key.Enter)
                {
                    AcceptEdit();
                    e.Handled = true;
                }
            };
        }

        private void AcceptEdit()
        {
            Grid.EndEdit(false);
        }

        private void CancelEdit()
        {
            Grid.EndEdit(true);
        }
    }
}
