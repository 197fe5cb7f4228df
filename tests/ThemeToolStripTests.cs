/*
 * Puts the tool-strip controls into a toolbar, with a text box under it and a menu whose submenu
 * holds a checked item, then checks each is templated and draws. It also checks that the separator
 * lies upright, one pixel wide, and that opening the submenu shows the item's check mark. A second
 * test focuses text boxes in turn and compares their frame brush with the accent colour, and
 * checks that a borderless box has no frame thickness.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.VisualTree;
using Xunit;
using CC = CustomControls;

namespace Tests
{
    public class ThemeToolStripTests
    {
        // The app's Init calls alone give the tool-strip controls their templates, and each draws where it stands.
        [AvaloniaFact]
        public void ToolStrip_controls_are_templated_by_the_library_theme_and_draw()
        {
            // Kept apart from the other controls so its size can be checked after layout.
            var separator = new CC.Separator();
            // Checkable and checked, so the PART_CheckMark path is expected to be visible once the
            // submenu opens.
            var item = new CC.ToolStripMenuItem { Header = "Open", IsCheckable = true, IsChecked = true };
            var top = new MenuItem { Header = "File", Items = { item, new CC.Separator() } };
            Control[] controls =
            {
                new CC.ToolStripButton { Text = "Bold" }, separator, new CC.ToolStripLabel { Text = "Zoom" },
                new CC.ToolStripSplitButton { Text = "Split" }, new CC.ToolStripDropDownButton { Text = "Drop" },
            };
            var box = new CC.TextBox { Text = "text", Width = 80 };
            var bar = new CC.ToolBar { ItemsSource = controls };
            // Left alignment sizes the stack to its content instead of stretching it across the
            // 320-pixel window.
            var window = Show(new StackPanel { Spacing = 4, HorizontalAlignment = HorizontalAlignment.Left, Children = { bar, box, new Menu { Items = { top } } } }, 320, 120);
            var frame = new Shot(window);
            // The text box is not in the toolbar, so it is appended to get the same template and
            // ink checks.
            foreach (var control in controls.Append(box))
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                Assert.True(frame.HasInk(control), control.GetType().Name + " draws nothing");
            }
            // The separator stands upright in the horizontal toolbar: exactly one pixel wide and
            // more than ten tall.
            Assert.True(separator.Bounds.Width == 1 && separator.Bounds.Height > 10);

            // The item's template parts are only looked up after the submenu opens, and a new Shot
            // is taken so the ink check sees the open menu.
            top.IsSubMenuOpen = true;
            frame = new Shot(window);
            Assert.True(item.GetVisualDescendants().OfType<Avalonia.Controls.Shapes.Path>().Single(p => p.Name == "PART_CheckMark").IsVisible);
            Assert.True(frame.HasInk(item));
        }

        // The text box shows its focus only when asked to, and a borderless one has no frame.
        [AvaloniaFact]
        public void TextBox_focus_border_follows_its_indicator_and_borderless_drops_the_frame()
        {
            var shown = new CC.TextBox();
            // Three boxes: the default, one with the focus indicator off, and one without a
            // border.
            var hidden = new CC.TextBox { IsFocusIndicatorVisible = false };
            var borderless = new CC.TextBox { IsBorderless = true };
            Open(new Window { Content = new StackPanel { Children = { shown, hidden, borderless } } });
            Border Frame(CC.TextBox box) => box.GetVisualDescendants().OfType<Border>().First(b => b.Name == "border");
            // The same accent value ThemeTests reads for the default button background.
            var focused = Color.Parse("#FF005FB8");
            Color Brush(CC.TextBox box) => ((ISolidColorBrush)Frame(box).BorderBrush).Color;

            // Focusing the second box takes focus from the first, so the first must lose the
            // accent and the second must never show it.
            shown.Focus();
            Assert.Equal(focused, Brush(shown));
            hidden.Focus();
            Assert.NotEqual(focused, Brush(hidden));
            Assert.NotEqual(focused, Brush(shown));
            // Borderless drops the frame to zero thickness, while the default box keeps a
            // one-pixel frame.
            Assert.Equal(new Thickness(0), Frame(borderless).BorderThickness);
            Assert.Equal(new Thickness(1), Frame(shown).BorderThickness);
        }
    }
}
