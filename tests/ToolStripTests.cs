/*
 * Drives the custom tool strip controls in a headless Avalonia window with pointer and key input.
 * It covers a split button whose arrow part raises its own event, drop-down buttons and separators
 * that show their state as pseudo-classes, checkable menu items, and an in-place editor. Each test
 * builds its controls, shows them through Show, and then asserts on events, properties or classes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Xunit;
using CC = CustomControls;

namespace Tests
{
    public class ToolStripTests
    {
        /// <summary>
        /// Pins the control to the window's top-left corner so it keeps its own size and the test's
        /// point coordinates land on it as laid out; for example, x=35 falls inside the 12 px arrow
        /// part of the 40 px button.
        /// </summary>
        static Window Show(Control content)
        {
            content.HorizontalAlignment = HorizontalAlignment.Left;
            content.VerticalAlignment = VerticalAlignment.Top;
            return TestHelpers.Show(content, 200, 100, false);
        }

        [AvaloniaFact]
        public void Split_button_main_part_clicks_arrow_part_raises_SplitButtonClick()
        {
            // A 40 px button whose right 12 px are the arrow part, as the split button theme docks it.
            var button = new CC.ToolStripSplitButton
            {
                Width = 40, Height = 20,
                Template = new FuncControlTemplate<CC.ToolStripSplitButton>((b, ns) =>
                {
                    // The arrow part is found by the name PART_Split. Docked right, it covers x
                    // from 28 to 40, so the click at 35 hits it and the clicks at 10 hit the main
                    // part.
                    var split = new Border { Name = "PART_Split", Width = 12, Background = Brushes.Transparent }.RegisterInNameScope(ns);
                    DockPanel.SetDock(split, Dock.Right);
                    return new DockPanel { Background = Brushes.Transparent, Children = { split, new Border() } };
                }),
            };
            int clicks = 0, splits = 0;
            button.Click += (s, e) => clicks++;
            button.SplitButtonClick += (s, e) => splits++;
            var window = Show(button);

            // Alternating the clicks shows the counters are independent: the arrow click must not
            // also raise Click, and a later main click still counts.
            Click(window, new Point(10, 10));
            Assert.Equal((1, 0), (clicks, splits));
            Click(window, new Point(35, 10));
            Assert.Equal((1, 1), (clicks, splits));
            Click(window, new Point(10, 10));
            Assert.Equal((2, 1), (clicks, splits));
        }

        [AvaloniaFact]
        public void DropDownButtonBase_pseudo_classes_follow_its_state()
        {
            var button = new CC.ToolStripDropDownButton();
            Assert.False(button.Classes.Contains(":isvertical") || button.Classes.Contains(":isdropdownopen"));
            button.IsVertical = true;
            button.IsDropDownOpen = true;
            Assert.True(button.Classes.Contains(":isvertical") && button.Classes.Contains(":isdropdownopen"));
            // Closing the drop-down must remove its pseudo-class again.
            button.IsDropDownOpen = false;
            Assert.DoesNotContain(":isdropdownopen", button.Classes);
        }

        [AvaloniaFact]
        public void Separator_runs_across_its_toolbar_and_marks_itself_on_a_menu()
        {
            var inRow = new CC.Separator();
            var inColumn = new CC.Separator { IsVertical = true };
            var onMenu = new CC.Separator();
            var row = new CC.ToolBar { Items = { inRow, new CC.ToolStripButton() } };
            var column = new CC.ToolBar { IsVertical = true, Items = { inColumn } };
            Show(new StackPanel { Children = { row, column, new Menu { Items = { new MenuItem { Header = "File" }, onMenu } } } });

            // A separator takes the opposite orientation of its toolbar so it runs across it. In
            // the horizontal row it becomes vertical, and the explicit IsVertical=true in the
            // vertical column is reset to false, while each toolbar's StackPanel follows the
            // toolbar's own orientation.
            Assert.True(inRow.IsVertical);
            Assert.Contains(":isvertical", inRow.Classes);
            Assert.False(inColumn.IsVertical);
            Assert.Equal(Orientation.Vertical, ((StackPanel)column.ItemsPanelRoot).Orientation);
            Assert.Equal(Orientation.Horizontal, ((StackPanel)row.ItemsPanelRoot).Orientation);
            // A separator placed directly in a Menu gets the :isonmenu class.
            Assert.Contains(":isonmenu", onMenu.Classes);
        }

        [AvaloniaFact]
        public void Menu_item_toggles_its_check_on_click_only_when_checkable()
        {
            var checkable = new CC.ToolStripMenuItem { Header = "Bold", IsCheckable = true };
            var plain = new CC.ToolStripMenuItem { Header = "Open" };
            bool checkedInClick = false;
            // Records IsChecked inside the handler, so the assertion shows the check is toggled
            // before Click is raised.
            checkable.Click += (s, e) => checkedInClick = checkable.IsChecked;
            var window = Show(new Menu { Items = { checkable, plain } });

            var p = checkable.TranslatePoint(new Point(5, 5), window).Value;
            Click(window, p);
            Assert.True(checkable.IsChecked && checkedInClick);
            // A second click toggles it back, and the plain item without IsCheckable stays
            // unchecked.
            Click(window, p);
            Assert.False(checkable.IsChecked);

            p = plain.TranslatePoint(new Point(5, 5), window).Value;
            Click(window, p);
            Assert.False(plain.IsChecked);
        }

        /// <summary>
        /// Logs each accept and cancel call in order instead of acting on them.
        /// </summary>
        class Edit : CC.InplaceEdit
        {
            public string Log = "";
            protected override void AcceptEdit() => Log += "accept ";
            protected override void CancelEdit() => Log += "cancel ";
        }

        [AvaloniaFact]
        public void InplaceEdit_on_the_library_TextBox_accepts_on_Enter_and_cancels_on_Escape()
        {
            var edit = new Edit { Width = 80 };
            // The in-place editor must derive from the library's own TextBox.
            Assert.IsAssignableFrom<CC.TextBox>(edit);
            var window = Show(edit);
            edit.Focus();
            // Enter must call AcceptEdit and Escape must call CancelEdit, once each and in that
            // order.
            window.KeyPress(Key.Return, RawInputModifiers.None, PhysicalKey.Enter, null);
            window.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
            Assert.Equal("accept cancel ", edit.Log);
        }
    }
}
