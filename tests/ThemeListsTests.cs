/*
 * Shows the app's check boxes, combo boxes, list boxes and menu strip together and checks that
 * each has a template and leaves ink on the frame, with owner-draw items painted by a DrawItem
 * handler that fills them red. A second test turns the :isbutton pseudo-class on and off on a
 * check box and follows which named template parts exist and which brush the button border takes.
 * ButtonLook is the one place that sets the class, and it returns the same check box so it can be
 * used inside an initializer.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Xunit;

namespace Tests
{
    public class ThemeListsTests
    {
        /// <summary>
        /// Pseudo-classes are set through the IPseudoClasses view of Classes rather than by adding
        /// a string to Classes.
        /// </summary>
        private static CustomControls.CheckBox ButtonLook(CustomControls.CheckBox checkBox)
        {
            ((IPseudoClasses)checkBox.Classes).Set(":isbutton", true);
            return checkBox;
        }

        // The app's themes template these controls; each draws where it stands, owner-draw items through DrawItem.
        [AvaloniaFact]
        public void CheckComboListBoxesAndMenu_GetTemplates_AndDraw()
        {
            // drawn counts DrawItem calls from both owner-draw controls; each call fills the
            // item's bounds with red, which the pixel check below reads back.
            int drawn = 0;
            System.Windows.Forms.DrawItemEventHandler paint = (s, e) => { drawn++; e.Graphics.FillRectangle(new System.Drawing.Brush(System.Drawing.Color.Red), e.Bounds); };
            // Needs OwnerDraw and a handler; the handler is shared with the owner-draw list below.
            var ownerCombo = new CustomControls.ComboBox { ItemsSource = new[] { "a", "b" }, SelectedIndex = 1, OwnerDraw = true, Width = 100 };
            ownerCombo.DrawItem += paint;
            var ownerList = new CustomControls.ListBox { ItemsSource = new[] { "x", "y" }, OwnerDraw = true, Height = 45 };
            ownerList.DrawItem += paint;
            var menu = new CustomControls.MenuStrip { Items = { new MenuItem { Header = "File" } } };
            Control[] controls =
            {
                new CustomControls.CheckBox { Content = "Check", IsChecked = true },
                ButtonLook(new CustomControls.CheckBox { Content = "Toggle" }),
                new CustomControls.ComboBox { ItemsSource = new[] { "one", "two" }, SelectedIndex = 0, Width = 100 },
                ownerCombo,
                new CustomControls.ListBox { ItemsSource = new[] { "first", "second" }, SelectedIndex = 1, Height = 45 },
                ownerList,
                menu,
            };
            // One Shot after showing serves every control, so later repaints do not change what is
            // read.
            var window = Show(Stack(controls), 200, 300);
            var pixel = new Shot(window);
            foreach (var control in controls)
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                Assert.True(pixel.HasInk(control), control.GetType().Name + " draws nothing");
            }
            // At least three paint calls over the owner-draw combo and list; the exact number is
            // not pinned.
            Assert.True(drawn >= 3);
            var item = ownerList.GetVisualDescendants().OfType<CustomControls.OwnerDrawListBoxItem>().First();
            // The middle of the first owner-draw list item must be opaque red, 0xFFFF0000 in the
            // Shot's AARRGGBB form, the colour the handler filled.
            Assert.Equal(0xFFFF0000, pixel[item, item.Bounds.Width / 2, item.Bounds.Height / 2]);
            window.Close();
        }

        // The :isbutton class swaps the box template for the button one, and back.
        [AvaloniaFact]
        public void CheckBox_IsButtonClass_SwitchesTemplate()
        {
            var checkBox = new CustomControls.CheckBox { Content = "Check", IsChecked = true };
            var window = Open(new Window { Content = checkBox });
            // Names of all named descendants: NormalRectangle marks the box template and border
            // the button template.
            string[] Parts() => checkBox.GetVisualDescendants().OfType<Control>().Select(c => c.Name).Where(n => n != null).ToArray();
            Assert.Contains("NormalRectangle", Parts());
            ButtonLook(checkBox);
            // UpdateLayout applies the swapped template before its parts are looked up.
            window.UpdateLayout();
            Assert.Contains("border", Parts());
            Assert.DoesNotContain("NormalRectangle", Parts());
            var border = checkBox.GetVisualDescendants().OfType<Border>().Single(b => b.Name == "border");
            // The check box is checked, so the button border must hold the very brush stored under
            // Button.Checked.Background, not just an equal colour.
            Assert.True(window.TryFindResource("Button.Checked.Background", out var checkedBrush));
            Assert.Same(checkedBrush, border.Background);
            ((IPseudoClasses)checkBox.Classes).Set(":isbutton", false);
            window.UpdateLayout();
            Assert.Contains("NormalRectangle", Parts());
            window.Close();
        }
    }
}
