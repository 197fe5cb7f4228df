using global::Avalonia;
using global::Avalonia.Controls;
using global::Avalonia.Media;
using global::System;

namespace FastReport.Forms.Avalonia
{
    public partial class DefaultThemeColors : global::Avalonia.Controls.ResourceDictionary
    {
        // The theme keys of the closure brushes (DefaultThemeColors.Closures.cs) and of the DeferredBrushes colours (by index).
        private static readonly string[] DeferredBrushKeys =
        {
            "ColumnHeader.Border", "Control.Disabled.Background", "Control.Disabled.Border",
            "ToolButton.PointerOver.Background", "RadioButton.Unchecked.PointerOver.Border",
            "ToolButton.PointerOver.Border", "ToolButton.Checked.Background",
            "CheckBox.Indeterminate.PointerOver.Background", "ToolButton.Checked.Border",
            "ListItem.PointerOver.Foreground", "ColumnHeader.Pressed.Border",
            "RadioButton.Unchecked.Disabled.Background", "ListItem.Disabled.Background",
            "ColumnHeader.Disabled.Border", "ListItem.Selected.Inactive.Foreground",
            "ColumnHeader.Disabled.Foreground", "CheckBox.Indeterminate.PointerOver.Border",
            "RadioButton.Unchecked.Pressed.Background", "RadioButton.Unchecked.Disabled.Border",
        };

        /// <summary>
        /// No brush is created here. Each entry runs its closure only when its key is first looked
        /// up.
        /// </summary>
        private void AddKeyedBrushes()
        {
            AddDeferred("Button.Default.Foreground", XamlClosure_122.Build);
            AddDeferred("Button.Default.PointerOver.Background", XamlClosure_123.Build);
            AddDeferred("Button.Default.PointerOver.Border", XamlClosure_124.Build);
            AddDeferred("ColumnHeader.Foreground", XamlClosure_125.Build);
            AddDeferred("Button.Pressed.Background", XamlClosure_126.Build);
            AddDeferred("Button.Checked.Background", XamlClosure_127.Build);
            AddDeferred("CheckBox.Unchecked.PointerOver.Background", XamlClosure_128.Build);
            AddDeferred("Button.PointerOver.Border", XamlClosure_129.Build);
            AddDeferred("RadioButton.Unchecked.PointerOver.Background", XamlClosure_130.Build);
            AddDeferred("ColumnHeader.PointerOver.Background", XamlClosure_131.Build);
            AddDeferred("Button.Default.Background", XamlClosure_132.Build);
            AddDeferred("ComboBox.PointerOver.Background", XamlClosure_133.Build);
            AddDeferred("Button.Default.Border", XamlClosure_134.Build);
            AddDeferred("CheckBox.Indeterminate.Background", XamlClosure_135.Build);
            AddDeferred("CheckBox.Indeterminate.Border", XamlClosure_136.Build);
            AddDeferred("CheckBox.Unchecked.Disabled.Background", XamlClosure_137.Build);
            AddDeferred("Button.Pressed.Border", XamlClosure_138.Build);
            AddDeferred("ColumnHeader.PointerOver.Foreground", XamlClosure_139.Build);
            AddDeferred("Button.PointerOver.Background", XamlClosure_140.Build);
            AddDeferred("CheckBox.Unchecked.Disabled.Border", XamlClosure_141.Build);
            AddDeferred("ColumnHeader.Pressed.Foreground", XamlClosure_142.Build);
            AddDeferred("Button.Checked.Border", XamlClosure_143.Build);
            AddDeferred("ComboBox.Glyph", XamlClosure_144.Build);
            AddDeferred("ComboBox.PointerOver.Glyph", XamlClosure_145.Build);
            AddDeferred("ColumnHeader.Background", XamlClosure_146.Build);
            AddDeferred("ComboBox.Pressed.Glyph", XamlClosure_147.Build);
            AddDeferred("ComboBox.Pressed.Background", XamlClosure_148.Build);
            AddDeferred("CheckBox.Glyph.Disabled.Foreground", XamlClosure_149.Build);
            AddDeferred("ListItem.Background", XamlClosure_150.Build);
            AddDeferred("ColumnHeader.Pressed.Background", XamlClosure_151.Build);
            AddDeferred("MenuItem.Check.Foreground", XamlClosure_152.Build);
            AddDeferred("CheckBox.Unchecked.PointerOver.Border", XamlClosure_153.Build);
            AddDeferred("ColumnHeader.PointerOver.Border", XamlClosure_154.Build);
            AddDeferred("ColumnHeader.Disabled.Background", XamlClosure_155.Build);
            // Registered after the explicit entries. Position i in DeferredBrushKeys is the index
            // passed to DeferredBrushes.Build, so reordering the array swaps colours between keys.
            for (int i = 0; i < DeferredBrushKeys.Length; i++)
            {
                // Each lambda needs its own copy of i. With i captured directly, all 19 lambdas
                // would see 19 after the loop and call Build(19), past the last index of 18.
                int index = i;
                // The service provider argument is ignored; the brush depends only on the index.
                AddDeferred(DeferredBrushKeys[i], _ => DeferredBrushes.Build(index));
            }
        }
    }
}
