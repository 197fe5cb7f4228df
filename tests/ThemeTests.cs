using Avalonia;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Styling;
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
            Application.Current.Resources.MergedDictionaries.Add(colors);
            try
            {
                Assert.True(colors.TryGetResource("Control.Background", ThemeVariant.Dark, out var dark));
                Assert.Equal(Color.Parse("#FF22201F"), ((ISolidColorBrush)dark).Color);
                Assert.True(Application.Current.TryGetResource("Control.Foreground", ThemeVariant.Light, out var fg));
                Assert.Equal(Colors.Black, ((ISolidColorBrush)fg).Color);
                Assert.True(Application.Current.TryGetResource("Button.Default.Background", null, out var accent));
                Assert.Equal(Color.FromUInt32(0xFF005FB8), ((ISolidColorBrush)accent).Color);
                Assert.True(Application.Current.TryGetResource("ToolButton.Checked.Border", null, out var deferred));
                Assert.Equal(Color.FromUInt32(0xFFC0C0C0), ((ISolidColorBrush)deferred).Color);
                Assert.True(colors.ContainsKey("GradientYellowBrushAlt"));
            }
            finally
            {
                Application.Current.Resources.MergedDictionaries.Remove(colors);
            }
        }
    }
}
