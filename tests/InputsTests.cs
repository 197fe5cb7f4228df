/*
 * These tests drive the custom Avalonia input controls through simulated mouse and keyboard input:
 * NumericUpDown, DatePicker, InplaceEdit, the editable and owner-draw ComboBox, ListBox and the
 * message window. Click turns a point local to a visual into window coordinates after a layout
 * pass. Press sends a key and then its text. Pixel checks read a Shot capture at points relative
 * to a control. Owner-draw checks use Fill, which paints each item's whole bounds in one colour,
 * so any pixel inside shows which colour DrawItem chose.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Xunit;
using CC = CustomControls;
using Color = System.Drawing.Color;
using Forms = System.Windows.Forms;

namespace Tests
{
    public class InputsTests
    {
        /// <summary>
        /// Layout is updated first so that TranslatePoint uses current bounds; x and y are relative
        /// to v.
        /// </summary>
        static void Click(Window w, Visual v, double x, double y)
        {
            w.UpdateLayout();
            TestHelpers.Click(w, v.TranslatePoint(new Point(x, y), w).Value);
        }

        /// <summary>
        /// Key down and text input are separate events; text is sent only when given, as it is for
        /// printable keys.
        /// </summary>
        static void Press(Window w, Key key, string text = null)
        {
            w.KeyPress(key, RawInputModifiers.None, PhysicalKey.None, text);
            if (text != null)
                w.KeyTextInput(text);
        }

        static Forms.DrawItemEventHandler Fill(Func<Forms.DrawItemEventArgs, Color> color) =>
            (s, e) => e.Graphics.FillRectangle(new System.Drawing.Brush(color(e)), e.Bounds);

        /// <summary>
        /// Logs each accept and cancel and hides itself, so setting IsVisible again counts as a
        /// fresh show.
        /// </summary>
        class Edit : CC.InplaceEdit
        {
            public string Log = "";
            protected override void AcceptEdit() { Log += "accept "; IsVisible = false; }
            protected override void CancelEdit() { Log += "cancel "; IsVisible = false; }
        }

        // The number spins, the date picker opens its calendar and takes a day, the in-place edit accepts and cancels.
        [AvaloniaFact]
        public void Inputs_SpinPickAndEditInPlace()
        {
            var number = new CC.NumericUpDown { Value = 5, Width = 100 };
            var date = new CC.DatePicker { SelectedDate = new DateTime(2024, 5, 17), Width = 140 };
            var edit = new Edit { Text = "old", Width = 80, IsVisible = false };
            var other = new CC.TextBox { Width = 80 };
            var w = Show(Stack(number, date, edit, other), 300, 400);

            // The spin buttons are found by template part name. One increase then two decreases go
            // 5, 6, 5, 4.
            var spin = number.GetVisualDescendants().OfType<RepeatButton>().ToArray();
            Click(w, spin.Single(b => b.Name == "PART_IncreaseButton"), 5, 5);
            Assert.Equal(6, number.Value);
            Click(w, spin.Single(b => b.Name == "PART_DecreaseButton"), 5, 5);
            Click(w, spin.Single(b => b.Name == "PART_DecreaseButton"), 5, 5);
            Assert.Equal(4, number.Value);

            // The picker has a single button, and clicking it opens the calendar popup.
            var button = date.GetVisualDescendants().OfType<Avalonia.Controls.Button>().Single();
            Click(w, button, 5, 5);
            Assert.True(date.IsDropDownOpen);
            w.UpdateLayout();
            var calendar = (Calendar)date.GetVisualDescendants().OfType<Popup>().Single().Child;
            // The IsEnabled filter skips any disabled day button that is also labelled 20. Picking
            // a day sets the date and closes the popup.
            Click(w, calendar.GetVisualDescendants().OfType<CalendarDayButton>().First(d => "20".Equals(d.Content) && d.IsEnabled), 5, 5);
            Assert.Equal(new DateTime(2024, 5, 20), date.SelectedDate);
            Assert.False(date.IsDropDownOpen);

            // Shown: it takes the focus with its text selected, so typing replaces it; Enter accepts.
            edit.IsVisible = true;
            Assert.True(edit.IsFocused);
            // Typing replaces the selected "old" rather than appending to it.
            Press(w, Key.N, "new");
            Assert.Equal("new", edit.Text);
            Press(w, Key.Enter);
            Assert.Equal("accept ", edit.Log);
            // Losing the focus while shown cancels.
            edit.IsVisible = true;
            // Clicking the other text box moves focus away while the edit is shown.
            Click(w, other, 5, 5);
            Assert.Equal("accept cancel ", edit.Log);
        }

        // An editable combo keeps keys and clicks in its text box and reports each change; its button still opens the list.
        [AvaloniaFact]
        public void EditableCombo_TextBoxKeepsKeysAndClicks()
        {
            var combo = new CC.ComboBox { ItemsSource = new[] { "one", "two" }, IsEditable = true, Width = 120 };
            var w = Show(Stack(combo), 300, 400);
            // The inner text box is the one named Editable.
            var box = combo.GetVisualDescendants().OfType<CC.TextBox>().Single(t => t.Name == "Editable");
            Click(w, box, 5, 5);
            Assert.True(box.IsFocused);
            int changed = 0;
            combo.TextChanged += (s, e) => changed++;
            // Three printable keys give three TextChanged events and do not open the list.
            Press(w, Key.A, "a");
            Press(w, Key.Space, " ");
            Press(w, Key.B, "b");
            Assert.False(combo.IsDropDownOpen);
            // Down and Enter stay in the text box, so the list stays closed and no item is picked,
            // leaving SelectedIndex at -1.
            Press(w, Key.Down);
            Press(w, Key.Enter);
            Assert.Equal("a b", combo.ComboText);
            Assert.Equal(3, changed);
            Assert.Equal(-1, combo.SelectedIndex);
            Assert.False(combo.IsDropDownOpen);

            // A point 8 px in from the right edge lands on the drop-down button rather than the
            // text box.
            Click(w, combo, combo.Bounds.Width - 8, 8);
            Assert.True(combo.IsDropDownOpen);
            combo.IsDropDownOpen = false;
            // Not editable: the keys go to the list again.
            combo.IsEditable = false;
            // With editing off, Down on the focused combo selects the first item.
            combo.Focus();
            Press(w, Key.Down);
            Assert.Equal(0, combo.SelectedIndex);
        }

        // Owner-draw combo items are painted by DrawItem, rows as high as MeasureItem says; the edit field keeps ItemHeight.
        [AvaloniaFact]
        public void OwnerDrawCombo_DrawItemPaints_MeasureItemSizesRows()
        {
            var combo = new CC.ComboBox { ItemsSource = new[] { "a", "b", "c" }, SelectedIndex = 1, OwnerDraw = true, Width = 120 };
            // Item 1 paints red and every other item blue, so a pixel tells which index was drawn.
            combo.DrawItem += Fill(e => e.Index == 1 ? Color.Red : Color.Blue);
            combo.MeasureItem += (s, e) => e.ItemHeight = 30;
            var w = Show(Stack(combo), 300, 400);
            var field = combo.GetVisualDescendants().OfType<CC.OwnerDrawComboBoxItem>().Single();
            // The closed field keeps ItemHeight and ignores the 30 from MeasureItem.
            Assert.Equal(combo.ItemHeight, field.Bounds.Height);
            Click(w, combo, 10, 8);
            Assert.True(combo.IsDropDownOpen);
            w.UpdateLayout();
            var rows = combo.GetRealizedContainers().ToArray();
            // Each open row is 32 high, which is the 30 from MeasureItem plus 2.
            Assert.All(rows, r => Assert.Equal(32, r.Bounds.Height));
            var pixel = new Shot(w);
            // The field shows the selected item, index 1, so it is red; rows 0 and 1 are blue and
            // red.
            Assert.Equal(0xFFFF0000, pixel[field, 5, 5]);
            Assert.Equal(0xFF0000FF, pixel[rows[0], 10, 15]);
            Assert.Equal(0xFFFF0000, pixel[rows[1], 10, 15]);
        }

        // Regular items show their text; owner-draw items are painted by DrawItem at MeasureItem's height, and repainted selected on a click.
        [AvaloniaFact]
        public void ListBox_RegularText_OwnerDrawHeightsAndSelection()
        {
            var regular = new CC.ListBox { ItemsSource = new[] { "first", "second" }, Width = 100 };
            var owner = new CC.ListBox { ItemsSource = new[] { "x", "y", "z" }, OwnerDraw = true, Width = 100 };
            // Here the colour depends on selection state, not index: selected items are red and
            // the rest blue.
            owner.DrawItem += Fill(e => (e.State & Forms.DrawItemState.Selected) != 0 ? Color.Red : Color.Blue);
            owner.MeasureItem += (s, e) => e.ItemHeight = 10 + 10 * e.Index;
            var w = Show(Stack(regular, owner), 300, 400);
            var rows = owner.GetRealizedContainers().ToArray();
            // MeasureItem gives 10, 20 and 30, and each realized row comes out 2 taller.
            Assert.Equal(new double[] { 12, 22, 32 }, rows.Select(r => r.Bounds.Height));
            // Clicking inside the third row selects it, and DrawItem repaints it with the Selected
            // state.
            Click(w, rows[2], 10, 10);
            Assert.Equal(2, owner.SelectedIndex);

            var texts = regular.GetVisualDescendants().OfType<TextBlock>().ToArray();
            Assert.Equal(new[] { "first", "second" }, texts.Select(t => t.Text));
            var pixel = new Shot(w);
            // Some pixel on each text block's middle row is not white, which shows that the text
            // was drawn.
            foreach (var text in texts)
                Assert.Contains(Enumerable.Range(0, (int)text.Bounds.Width), x => pixel[text, x, text.Bounds.Height / 2] != 0xFFFFFFFF);
            // Row 0 is unselected and stays blue; row 2 is now red.
            Assert.Equal(0xFF0000FF, pixel[rows[0], 10, 5]);
            Assert.Equal(0xFFFF0000, pixel[rows[2], 10, 15]);
        }

        // The box shows only the icon and buttons asked for, drawn, and a click on a drawn button returns its result.
        [AvaloniaFact]
        public void MessageWindow_ShowsIconAndOnlyAskedButtons()
        {
            var main = MainWindow();
            string[] shown = null;
            uint[] colours = null;
            // The job is posted before the modal call, so it runs while MessageBox.Show waits. It
            // records the visible icon and button names and four pixels, then clicks OK.
            Dispatcher.UIThread.Post(() =>
            {
                var box = main.OwnedWindows.OfType<CC.MessageWindow>().Single();
                // This keeps visible controls whose names are longer than three characters and
                // start with img or btn, in visual tree order.
                shown = box.GetVisualDescendants().OfType<Control>().Where(c => c.IsVisible && c.Name?.Length > 3 && c.Name[..3] is "img" or "btn").Select(c => c.Name).ToArray();
                var ok = box.FindControl<CC.Button>("btnOk");
                var cancel = box.FindControl<CC.Button>("btnCancel");
                var pixel = new Shot(box);
                // The four samples are a point on the warning icon, the button panel's corner at
                // (0,0), and the centres of OK and Cancel.
                colours = new[] { pixel[box.FindControl<Avalonia.Controls.Image>("imgWarning"), 10, 25], pixel[ok.GetVisualParent(), 0, 0],
                    pixel[ok, ok.Bounds.Width / 2, ok.Bounds.Height / 2], pixel[cancel, cancel.Bounds.Width / 2, cancel.Bounds.Height / 2] };
                Click((Window)box, ok, 10, 10);
            });
            // Exclamation shows the warning image, and OKCancel shows only the OK and Cancel
            // buttons.
            Assert.Equal(Forms.DialogResult.OK, Forms.MessageBox.Show("Overwrite the file?", "Save", Forms.MessageBoxButtons.OKCancel, Forms.MessageBoxIcon.Exclamation));
            Assert.Equal(new[] { "imgWarning", "btnOk", "btnCancel" }, shown);
            Assert.Equal(0xFFFFCC00, colours[0]);
            // Neither button centre has the panel's corner colour, so both buttons were drawn.
            Assert.DoesNotContain(colours[1], colours.Skip(2));
        }
    }
}
