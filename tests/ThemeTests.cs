/*
 * Reads a few keys straight from DefaultThemeColors for the dark variant, the light variant and no
 * variant and compares their colours, then shows one of each of eight themed controls stacked in a
 * tall white window. For every control it checks for a template, a positive height and at least
 * one pixel that is not white.
 */
using System.Linq;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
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
            // A fresh instance, so lookups go to these colours alone and not through the
            // application's resources.
            var colors = new DefaultThemeColors();
            Assert.True(colors.TryGetResource("Control.Background", ThemeVariant.Dark, out var dark));
            Assert.Equal(Color.Parse("#FF22201F"), ((ISolidColorBrush)dark).Color);
            Assert.True(colors.TryGetResource("Control.Foreground", ThemeVariant.Light, out var fg));
            Assert.Equal(Colors.Black, ((ISolidColorBrush)fg).Color);
            // A null variant asks for the key without naming a variant.
            Assert.True(colors.TryGetResource("Button.Default.Background", null, out var accent));
            Assert.Equal(Color.FromUInt32(0xFF005FB8), ((ISolidColorBrush)accent).Color);
            Assert.True(colors.TryGetResource("ToolButton.Checked.Border", null, out var deferred));
            Assert.Equal(Color.FromUInt32(0xFFC0C0C0), ((ISolidColorBrush)deferred).Color);
        }

        // With the colours and control themes joined at start (the app's InitThemeColors/InitControls), each themed control is templated and draws.
        [AvaloniaFact]
        public void ThemedControls_GetTemplates_AndDraw()
        {
            // IsDefault is set on the button and a page on the tab control, so more of their
            // templates take part in drawing.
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
            // The 300x460 window gives the eight stacked controls their room; HasInk looks only at
            // the part of each control inside the frame.
            var window = Show(Stack(controls), 300, 460);
            var shot = new Shot(window);
            foreach (var control in controls)
            {
                Assert.True(control.GetVisualChildren().Any(), control.GetType().Name + " has no template");
                var bounds = control.Bounds;
                // A positive height shows layout gave the control room, so a failed ink check is
                // not just a zero-sized control.
                Assert.True(bounds.Height > 0, control.GetType().Name);
                Assert.True(shot.HasInk(control), control.GetType().Name + " draws nothing");
            }
            window.Close();
        }
    }
}
