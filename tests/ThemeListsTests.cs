using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.VisualTree;
using Xunit;

namespace Tests
{
    public class ThemeListsTests
    {
        private static CustomControls.CheckBox ButtonLook(CustomControls.CheckBox checkBox)
        {
            ((IPseudoClasses)checkBox.Classes).Set(":isbutton", true);
            return checkBox;
        }

        // L1/L2/L4/L5/L9: the app's themes template these controls; each draws where it stands, owner-draw items through DrawItem.
        [AvaloniaFact]
        public void CheckComboListBoxesAndMenu_GetTemplates_AndDraw()
        {
            int drawn = 0;
            System.Windows.Forms.DrawItemEventHandler paint = (s, e) => { drawn++; e.Graphics.FillRectangle(new System.Drawing.Brush(System.Drawing.Color.Red), e.Bounds); };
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
            var panel = new StackPanel { Spacing = 4 };
            panel.Children.AddRange(controls);
            var window = new Window { Width = 200, Height = 300, Content = panel, Background = Brushes.White };
            window.Show();
            using var frame = window.CaptureRenderedFrame();
            using var bitmap = new WriteableBitmap(frame.PixelSize, frame.Dpi, Avalonia.Platform.PixelFormat.Bgra8888, Avalonia.Platform.AlphaFormat.Premul);
            using (var buffer = bitmap.Lock())
                frame.CopyPixels(buffer, Avalonia.Platform.AlphaFormat.Premul);
            using var pixels = bitmap.Lock();
            uint Pixel(int x, int y) => (uint)System.Runtime.InteropServices.Marshal.ReadInt32(pixels.Address, y * pixels.RowBytes + x * 4);
            foreach (var control in controls)
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                var at = control.TranslatePoint(default, window).Value;
                var ink = Enumerable.Range((int)at.Y, (int)control.Bounds.Height).Any(y =>
                    Enumerable.Range((int)at.X, (int)control.Bounds.Width).Any(x => Pixel(x, y) != 0xFFFFFFFF));
                Assert.True(ink, control.GetType().Name + " draws nothing");
            }
            Assert.True(drawn >= 3);
            var item = ownerList.GetVisualDescendants().OfType<CustomControls.OwnerDrawListBoxItem>().First();
            var centre = item.TranslatePoint(new Point(item.Bounds.Width / 2, item.Bounds.Height / 2), window).Value;
            Assert.Equal(0xFFFF0000, Pixel((int)centre.X, (int)centre.Y));
            window.Close();
        }

        // The :isbutton class swaps the box template for the button one, and back.
        [AvaloniaFact]
        public void CheckBox_IsButtonClass_SwitchesTemplate()
        {
            var checkBox = new CustomControls.CheckBox { Content = "Check", IsChecked = true };
            var window = new Window { Content = checkBox };
            window.Show();
            string[] Parts() => checkBox.GetVisualDescendants().OfType<Control>().Select(c => c.Name).Where(n => n != null).ToArray();
            Assert.Contains("NormalRectangle", Parts());
            ButtonLook(checkBox);
            window.UpdateLayout();
            Assert.Contains("border", Parts());
            Assert.DoesNotContain("NormalRectangle", Parts());
            var border = checkBox.GetVisualDescendants().OfType<Border>().Single(b => b.Name == "border");
            Assert.True(window.TryFindResource("Button.Checked.Background", out var checkedBrush));
            Assert.Same(checkedBrush, border.Background);
            ((IPseudoClasses)checkBox.Classes).Set(":isbutton", false);
            window.UpdateLayout();
            Assert.Contains("NormalRectangle", Parts());
            window.Close();
        }
    }
}
