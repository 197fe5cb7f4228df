/*
 * Fills this resource dictionary with the brushes that controls look up by string key: solid
 * brushes for foreground, background and border roles in normal, pointer-over, selected, checked
 * and disabled states, a small named palette, and three vertical gradients. A single method writes
 * every entry through the dictionary indexer, so the keys are the contract with whatever resolves
 * them and must match exactly, including case and suffix. Nothing is read back or computed here;
 * each value is a fixed opaque color.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace FastReport.Forms.Avalonia;

public partial class DefaultThemeColors : ResourceDictionary
{
    /// <summary>
    /// Assigns through the indexer rather than calling Add, so running it again, or after an entry
    /// with the same key already exists, replaces that entry instead of throwing on a duplicate
    /// key. Each key gets its own newly built brush.
    /// </summary>
    private void AddCodeBrushes()
    {
        // Color.FromUInt32 reads the value as ARGB, with alpha in the top byte. For example,
        // 0xff000000 gives alpha 0xff (fully opaque) and red, green and blue all 0. Every color in
        // this method starts with ff, so none of these brushes is translucent.
        this["DefaultForegroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff000000)
        };
        this["DefaultBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffffffff)
        };

        // Several keys share a color value, such as 0xffc0c0c0 here and for the panel and header
        // borders. Each still gets a separate brush object, so changing one key's brush or color
        // leaves the others as they were.
        this["BorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc0c0c0)
        };
        this["DisabledForegroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff909090)
        };
        this["ControlBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff4f4f4)
        };
        this["ControlBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffd0d0d0)
        };
        this["WindowBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff0f0f0)
        };
        this["PanelBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff6f6f6)
        };
        this["PanelBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc0c0c0)
        };
        this["HeaderBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffe6e6e6)
        };
        this["HeaderBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc0c0c0)
        };
        // The pointer-over pair pairs a light fill with a darker border of the same hue. It is
        // separate from the button-specific pointer-over keys further down, which stay gray.
        this["PointerOverBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffbee6fd)
        };
        this["PointerOverBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff3c7fb1)
        };
        this["SelectedForegroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffffffff)
        };
        // The selected background and border, the checked check box fill and border, the accent
        // background and border, and BlueMediumBrush2 all use 0xff005fb8. To recolor that accent
        // consistently, every one of those entries has to change.
        this["SelectedBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        this["SelectedBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        // The selected pointer-over keys and the checked check box pointer-over keys below both
        // use 0xff196ebf, a slightly different blue from the plain selected color.
        this["SelectedPointerOverBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff196ebf)
        };
        this["SelectedPointerOverBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff196ebf)
        };
        this["AccentForegroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffffffff)
        };
        this["AccentPointerOverForegroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffffffff)
        };
        this["ButtonBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff3f3f3)
        };
        this["ButtonBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff707070)
        };
        this["ButtonPointerOverBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffeaeaea)
        };
        this["ButtonPointerOverBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff707070)
        };
        this["ButtonDisabledBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff9f9f9)
        };
        this["ButtonDisabledBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc3c3c3)
        };
        this["CheckBoxCheckedBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        this["CheckBoxCheckedBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        this["CheckBoxCheckedPointerOverBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff196ebf)
        };
        this["CheckBoxCheckedPointerOverBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff196ebf)
        };
        // Once checked, a disabled check box switches to the same 0xffc3c3c3 gray used for the
        // disabled button border.
        this["CheckBoxCheckedDisabledBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc3c3c3)
        };
        this["CheckBoxCheckedDisabledBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc3c3c3)
        };
        this["AccentBackgroundBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        this["AccentBorderBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };


        // The named palette keys below follow a color-and-shade naming scheme instead of control
        // roles.
        this["BlueDarkBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff2436a3)
        };
        this["BlueMediumBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff1434b3)
        };
        this["BlueMediumBrush2"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff005fb8)
        };
        this["BlueLightBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffa7d3ee)
        };

        this["RedDarkBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff721d18)
        };
        this["RedMediumBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffa62a22)
        };
        this["RedLightBrush"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffec534c)
        };

        // The yellow keys and the gray keys below have no "Brush" suffix, so lookups must use
        // these exact names.
        this["YellowDark"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffd48422)
        };
        this["YellowMedium"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xfff5ae29)
        };

        this["GrayDark"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff858585)
        };
        this["GrayMedium"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xff9d9d9d)
        };
        this["GrayLight"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffc6c6c6)
        };


        this["GrayDarker1"] = new SolidColorBrush
        {
            Color = Color.FromUInt32(0xffdddddd)
        };

        // Start (0.5, 0) and end (0.5, 1) in relative units run the gradient straight down the
        // element's height. The first stop sits at 0.5, so the top half is painted solid in the
        // first color. The blend to the second color happens only in the lower half, ending at the
        // bottom edge.
        this["GradientGreyBrushAlt"] = new LinearGradientBrush()
        {
            StartPoint = new RelativePoint(0.5, 0.0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0.5, 1.0, RelativeUnit.Relative),
            GradientStops = new GradientStops()
            {
                new GradientStop(Color.FromUInt32(0xffdddddd), 0.5),
                new GradientStop(Color.FromUInt32(0xffd3d3d3), 1)
            }
        };

        // Uses the same vertical layout and stop offsets as the gray gradient. Its bottom color,
        // 0xffa7d3ee, is the same as BlueLightBrush.
        this["GradientBlueBrushAlt"] =  new LinearGradientBrush()
        {
            StartPoint = new RelativePoint(0.5, 0.0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0.5, 1.0, RelativeUnit.Relative),
            GradientStops = new GradientStops()
            {
                new GradientStop(Color.FromUInt32(0xffd1e6f9), 0.5),
                new GradientStop(Color.FromUInt32(0xffa7d3ee), 1)
            }
        };

        // Uses the same stop layout as the other two gradients. Uppercase hex digits are the same
        // numbers as lowercase, so 0xFFFCE499 is still a fully opaque color.
        this["GradientYellowBrushAlt"] =  new LinearGradientBrush()
        {
            StartPoint = new RelativePoint(0.5, 0.0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0.5, 1.0, RelativeUnit.Relative),
            GradientStops = new GradientStops()
            {
                new GradientStop(Color.FromUInt32(0xFFFCE499), 0.5),
                new GradientStop(Color.FromUInt32(0xFFFCDC7E), 1.0)
            }
        };
    }
}
