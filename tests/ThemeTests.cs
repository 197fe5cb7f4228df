using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;
using Avalonia.VisualTree;
using FastReport.Forms.Avalonia;
using Xunit;

namespace Tests
{
    public class ThemeTests
    {
        [AvaloniaFact]
        public void ThemeColors_DefineMarkupAndCodeKeys_PerVariant()
        {
            var colors = new DefaultThemeColors();
            Assert.True(colors.TryGetResource("Control.Background", ThemeVariant.Dark, out var dark));
            Assert.Equal(Color.Parse("#FF22201F"), ((ISolidColorBrush)dark).Color);
            Assert.True(colors.TryGetResource("Control.Foreground", ThemeVariant.Light, out var fg));
            Assert.Equal(Colors.Black, ((ISolidColorBrush)fg).Color);
            Assert.True(colors.TryGetResource("Button.Default.Background", null, out var accent));
            Assert.Equal(Color.FromUInt32(0xFF005FB8), ((ISolidColorBrush)accent).Color);
            Assert.True(colors.TryGetResource("ToolButton.Checked.Border", null, out var deferred));
            Assert.Equal(Color.FromUInt32(0xFFC0C0C0), ((ISolidColorBrush)deferred).Color);
        }

        // L1: with the colours and control themes joined at start (the app's InitThemeColors/InitControls), each themed control is templated and draws.
        [AvaloniaFact]
        public void ThemedControls_GetTemplates_AndDraw()
        {
            Control[] controls =
            {
                new CustomControls.Button { Text = "OK", IsDefault = true },
                new CustomControls.Label { Text = "Label text" },
                new CustomControls.RadioButton { Content = "Radio", IsChecked = true },
                new CustomControls.GroupBox { Header = "Group", Content = new TextBlock { Text = "inside" }, Height = 50 },
                new CustomControls.NumericUpDown { Value = 5 },
                new CustomControls.DatePicker(),
                new CustomControls.InplaceEdit { Text = "edit" },
                new CustomControls.TabControl { Items = { new TabItem { Header = "Tab", Content = "page" } }, Height = 60 },
            };
            var panel = new StackPanel { Spacing = 4 };
            foreach (var control in controls)
                panel.Children.Add(control);
            var window = new Window { Width = 300, Height = 460, Content = panel, Background = Brushes.White };
            window.Show();
            using var frame = window.CaptureRenderedFrame();
            using var bitmap = new WriteableBitmap(frame.PixelSize, frame.Dpi, Avalonia.Platform.PixelFormat.Bgra8888, Avalonia.Platform.AlphaFormat.Premul);
            using (var buffer = bitmap.Lock())
                frame.CopyPixels(buffer, Avalonia.Platform.AlphaFormat.Premul);
            using var locked = bitmap.Lock();
            foreach (var control in controls)
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                var bounds = control.Bounds;
                Assert.True(bounds.Height > 0, control.GetType().Name);
                Assert.True(HasInk(locked, bounds), control.GetType().Name + " draws nothing");
            }
            window.Close();
        }

        private static bool HasInk(Avalonia.Platform.ILockedFramebuffer fb, Rect bounds)
        {
            for (int y = (int)bounds.Top; y < (int)bounds.Bottom; y++)
                for (int x = (int)bounds.Left; x < (int)bounds.Right; x++)
                    if (System.Runtime.InteropServices.Marshal.ReadInt32(fb.Address, y * fb.RowBytes + x * 4) != -1)
                        return true;
            return false;
        }
    }
}
