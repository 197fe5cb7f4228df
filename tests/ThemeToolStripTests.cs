using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.VisualTree;
using Xunit;
using CC = CustomControls;

namespace Tests
{
    public class ThemeToolStripTests
    {
        // Whether any pixel inside the visual differs from the white window background.
        static bool HasInk(WriteableBitmap frame, Visual visual, Visual root)
        {
            var rect = new Rect(visual.Bounds.Size).TransformToAABB(visual.TransformToVisual(root).Value);
            using var fb = frame.Lock();
            for (int y = (int)rect.Top; y < (int)rect.Bottom; y++)
                for (int x = (int)rect.Left; x < (int)rect.Right; x++)
                    if (System.Runtime.InteropServices.Marshal.ReadInt32(fb.Address, y * fb.RowBytes + x * 4) != -1)
                        return true;
            return false;
        }

        // L1/L9: the app's Init calls alone give the tool-strip controls their templates, and each draws where it stands.
        [AvaloniaFact]
        public void ToolStrip_controls_are_templated_by_the_library_theme_and_draw()
        {
            var separator = new CC.Separator();
            var item = new CC.ToolStripMenuItem { Header = "Open", IsCheckable = true, IsChecked = true };
            var top = new MenuItem { Header = "File", Items = { item, new CC.Separator() } };
            Control[] controls =
            {
                new CC.ToolStripButton { Text = "Bold" }, separator, new CC.ToolStripLabel { Text = "Zoom" },
                new CC.ToolStripSplitButton { Text = "Split" }, new CC.ToolStripDropDownButton { Text = "Drop" },
            };
            var box = new CC.TextBox { Text = "text", Width = 80 };
            var bar = new CC.ToolBar { ItemsSource = controls };
            var window = new Window
            {
                Width = 320, Height = 120, Background = Brushes.White,
                Content = new StackPanel { Spacing = 4, HorizontalAlignment = HorizontalAlignment.Left, Children = { bar, box, new Menu { Items = { top } } } },
            };
            window.Show();
            var frame = window.CaptureRenderedFrame();
            foreach (var control in controls.Append(box))
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                Assert.True(HasInk(frame, control, window), control.GetType().Name + " draws nothing");
            }
            Assert.True(separator.Bounds.Width == 1 && separator.Bounds.Height > 10);

            top.IsSubMenuOpen = true;
            frame = window.CaptureRenderedFrame();
            Assert.True(item.GetVisualDescendants().OfType<Avalonia.Controls.Shapes.Path>().Single(p => p.Name == "PART_CheckMark").IsVisible);
            Assert.True(HasInk(frame, item, window));
        }

        // The text box shows its focus only when asked to, and a borderless one has no frame.
        [AvaloniaFact]
        public void TextBox_focus_border_follows_its_indicator_and_borderless_drops_the_frame()
        {
            var shown = new CC.TextBox();
            var hidden = new CC.TextBox { IsFocusIndicatorVisible = false };
            var borderless = new CC.TextBox { IsBorderless = true };
            var window = new Window { Content = new StackPanel { Children = { shown, hidden, borderless } } };
            window.Show();
            Border Frame(CC.TextBox box) => box.GetVisualDescendants().OfType<Border>().First(b => b.Name == "border");
            var focused = Color.Parse("#FF005FB8");
            Color Brush(CC.TextBox box) => ((ISolidColorBrush)Frame(box).BorderBrush).Color;

            shown.Focus();
            Assert.Equal(focused, Brush(shown));
            hidden.Focus();
            Assert.NotEqual(focused, Brush(hidden));
            Assert.NotEqual(focused, Brush(shown));
            Assert.Equal(new Thickness(0), Frame(borderless).BorderThickness);
            Assert.Equal(new Thickness(1), Frame(shown).BorderThickness);
        }
    }
}
