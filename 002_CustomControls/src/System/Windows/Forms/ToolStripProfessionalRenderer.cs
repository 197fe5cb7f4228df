/*
 * Turns the colors of a ProfessionalColorTable into Avalonia brushes for painting tool strips,
 * menus, status bars, buttons, combo boxes and text boxes. Each brush property builds its brush on
 * first read through one of the GetBrush overloads and keeps it in a private field, so later reads
 * return the stored brush. The gradient overloads fall back to a solid brush when the given colors
 * are equal, and otherwise place stops at fixed offsets along a linear gradient whose angle each
 * property chooses. Because brushes are kept once built, changes to the table's colors after a
 * brush was first read do not reach that brush.
 */
namespace System.Windows.Forms
{
    public class ToolStripProfessionalRenderer : ToolStripRenderer
    {
        #region private fields

        /// <summary>
        /// Brush cache: each field stays null until its matching property is first read, and
        /// nothing in this class resets it afterwards.
        /// </summary>
        private Avalonia.Media.Brush foreground;
        private Avalonia.Media.Brush disabledForeground;
        private Avalonia.Media.Brush toolBarBorder;
        private Avalonia.Media.Brush toolBarHorizontalBackground;
        private Avalonia.Media.Brush toolBarVerticalBackground;
        private Avalonia.Media.Brush toolBarGripDark;
        private Avalonia.Media.Brush toolBarGripLight;
        private Avalonia.Media.Brush statusBarBackground;
        private Avalonia.Media.Brush statusBarForeground;
        private Avalonia.Media.Brush buttonStaticBackground;
        private Avalonia.Media.Brush buttonStaticBorder;
        private Avalonia.Media.Brush buttonMouseOverBackground;
        private Avalonia.Media.Brush buttonMouseOverBorder;
        private Avalonia.Media.Brush buttonCheckedBackground;
        private Avalonia.Media.Brush buttonCheckedBorder;
        private Avalonia.Media.Brush buttonArrowBackground;
        private Avalonia.Media.Brush comboBoxStaticBackground;
        private Avalonia.Media.Brush comboBoxStaticBorder;
        private Avalonia.Media.Brush comboBoxStaticGlyph;
        private Avalonia.Media.Brush comboBoxMouseOverBackground;
        private Avalonia.Media.Brush comboBoxMouseOverBorder;
        private Avalonia.Media.Brush comboBoxMouseOverGlyph;
        private Avalonia.Media.Brush comboBoxDisabledBackground;
        private Avalonia.Media.Brush comboBoxDisabledBorder;
        private Avalonia.Media.Brush comboBoxDisabledGlyph;
        private Avalonia.Media.Brush textBoxStaticBackground;
        private Avalonia.Media.Brush separatorDark;
        private Avalonia.Media.Brush separatorLight;
        private Avalonia.Media.Brush menuStripStaticBackground;
        private Avalonia.Media.Brush menuStaticBackground;
        private Avalonia.Media.Brush menuStaticBorder;
        private Avalonia.Media.Brush menuMarginBackground;
        private Avalonia.Media.Brush menuQATBackground;
        private Avalonia.Media.Brush menuDisabledForeground;
        private Avalonia.Media.Brush menuItemCheckBackground;
        private Avalonia.Media.Brush menuItemCheckBorder;
        private Avalonia.Media.Brush menuItemHighlightBackground;
        private Avalonia.Media.Brush menuItemHighlightBorder;
        private Avalonia.Media.Brush topLevelMenuItemForeground;
        private Avalonia.Media.Brush topLevelMenuItemDisabledForeground;

        #endregion // private fields

        #region public constructors
        /// <summary>
        /// The table is stored as given with no null check, so a null table only fails later, when
        /// a brush property first reads a color through ct.
        /// </summary>
        public ToolStripProfessionalRenderer(ProfessionalColorTable table) : base()
        {
            ColorTable = table;
        }

        #endregion // public constructors

        #region public properties

        /// <summary>
        /// Get-only and set solely in the constructor, so one renderer stays bound to one table for
        /// its whole life.
        /// </summary>
        public ProfessionalColorTable ColorTable { get; }

        #endregion

        #region Brushes
        /// <summary>
        /// Three-color gradient with stops at 0, 0.5 and 1. For example, white, gray, white yields
        /// white at both ends and gray at the center. The angle is passed unchanged to
        /// Helper.GetLinearGradientBrush. Properties below use 90 for horizontal tool bars and
        /// buttons, and 0 for vertical tool bars, the menu strip and the image margin.
        /// </summary>
        internal Avalonia.Media.Brush GetBrush(System.Drawing.Color start, System.Drawing.Color middle, System.Drawing.Color end, int angle = 90)
        {
            // A solid brush is returned only when all three colors are equal. Two equal colors out
            // of three still produce a gradient.
            if (start == end && start == middle)
                return Helper.GetBrush(start);

            Avalonia.Media.GradientStops gradientStops = new Avalonia.Media.GradientStops();
            gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(start), 0));
            gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(middle), 0.5));
            gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(end), 1));

            return Helper.GetLinearGradientBrush(gradientStops, angle);
        }

        /// <summary>
        /// Solid-color overload, used by every border, foreground, glyph and flat background
        /// property below.
        /// </summary>
        internal Avalonia.Media.Brush GetBrush(System.Drawing.Color color)
        {
            return Helper.GetBrush(color);
        }

        /// <summary>
        /// Two-color gradient. Without glassEffect, the color blends from start at 0 to end at 1.
        /// With glassEffect, start holds flat up to 0.3, blends into end between 0.3 and 0.5, and
        /// end holds flat to 1. For example, light blue over dark blue gives a flat light band
        /// across the first 30 percent and a flat dark lower half.
        /// </summary>
        internal Avalonia.Media.Brush GetBrush(System.Drawing.Color start, System.Drawing.Color end, int angle = 90, bool glassEffect = false)
        {
            // Equal colors short-circuit to a solid brush even when glassEffect is true, so the
            // glass bands only appear for two different colors.
            if (start == end)
                return Helper.GetBrush(start);

            Avalonia.Media.GradientStops gradientStops = new Avalonia.Media.GradientStops();

            if (glassEffect)
            {
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(start), 0));
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(start), 0.3));
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(end), 0.5));
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(end), 1));
            }
            else
            {
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(start), 0));
                gradientStops.Add(new Avalonia.Media.GradientStop(Helper.GetColor(end), 1));
            }

            return Helper.GetLinearGradientBrush(gradientStops, angle);
        }

        /// <summary>
        /// Short alias for ColorTable that every brush property below reads its colors through.
        /// </summary>
        private ProfessionalColorTable ct
        {
            get { return ColorTable; }
        }

        /// <summary>
        /// Pattern shared by every brush property: ?? returns the stored brush. Only when the field
        /// is null does it call GetBrush and store the result through the assignment expression,
        /// which is also the value returned.
        /// </summary>
        internal Avalonia.Media.Brush Foreground
        {
            get { return foreground ?? (foreground = GetBrush(ct.Foreground)); }
        }

        internal Avalonia.Media.Brush DisabledForeground
        {
            get { return disabledForeground ?? (disabledForeground = GetBrush(ct.DisabledForeground)); }
        }
        internal Avalonia.Media.Brush ToolBarBorder
        {
            get { return toolBarBorder ?? (toolBarBorder = GetBrush(ct.ToolStripBorder)); }
        }

        /// <summary>
        /// Same three colors as ToolBarVerticalBackground but at angle 90. Each orientation keeps
        /// its own field, so both can be cached side by side.
        /// </summary>
        internal Avalonia.Media.Brush ToolBarHorizontalBackground
        {
            get { return toolBarHorizontalBackground ?? (toolBarHorizontalBackground = GetBrush(ct.ToolStripGradientBegin, ct.ToolStripGradientMiddle, ct.ToolStripGradientEnd, 90)); }
        }

        /// <summary>
        /// Angle 0 variant of the tool bar background, kept in its own field.
        /// </summary>
        internal Avalonia.Media.Brush ToolBarVerticalBackground
        {
            get { return toolBarVerticalBackground ?? (toolBarVerticalBackground = GetBrush(ct.ToolStripGradientBegin, ct.ToolStripGradientMiddle, ct.ToolStripGradientEnd, 0)); }
        }

        internal Avalonia.Media.Brush ToolBarGripDark
        {
            get { return toolBarGripDark ?? (toolBarGripDark = GetBrush(ct.GripDark)); }
        }

        internal Avalonia.Media.Brush ToolBarGripLight
        {
            get { return toolBarGripLight ?? (toolBarGripLight = GetBrush(ct.GripLight)); }
        }

        internal Avalonia.Media.Brush StatusBarBackground
        {
            // Both the angle and the glass flag come from the table, unlike the other gradient
            // properties, which fix their angle here.
            get { return statusBarBackground ?? (statusBarBackground = GetBrush(ct.StatusStripGradientBegin, ct.StatusStripGradientEnd, ct.StatusStripGradientAngle, ct.StatusStripGradientGlass)); }
        }
        internal Avalonia.Media.Brush StatusBarForeground
        {
            get { return statusBarForeground ?? (statusBarForeground = GetBrush(ct.StatusStripForeground)); }
        }
        internal Avalonia.Media.Brush ButtonStaticBackground
        {
            // Transparent, so a button at rest paints nothing over what lies beneath it.
            // ButtonStaticBorder below does the same.
            get { return buttonStaticBackground ?? (buttonStaticBackground = GetBrush(System.Drawing.Color.Transparent)); }
        }

        internal Avalonia.Media.Brush ButtonStaticBorder
        {
            get { return buttonStaticBorder ?? (buttonStaticBorder = GetBrush(System.Drawing.Color.Transparent)); }
        }

        internal Avalonia.Media.Brush ButtonMouseOverBackground
        {
            // Uses the default angle of 90. Equal begin, middle and end colors in the table give a
            // solid brush.
            get { return buttonMouseOverBackground ?? (buttonMouseOverBackground = GetBrush(ct.ButtonSelectedGradientBegin, ct.ButtonSelectedGradientMiddle, ct.ButtonSelectedGradientEnd)); }
        }

        internal Avalonia.Media.Brush ButtonMouseOverBorder
        {
            get { return buttonMouseOverBorder ?? (buttonMouseOverBorder = GetBrush(ct.ButtonSelectedHighlightBorder)); }
        }

        internal Avalonia.Media.Brush ButtonCheckedBackground
        {
            get { return buttonCheckedBackground ?? (buttonCheckedBackground = GetBrush(ct.ButtonCheckedGradientBegin, ct.ButtonCheckedGradientMiddle, ct.ButtonCheckedGradientEnd)); }
        }

        internal Avalonia.Media.Brush ButtonCheckedBorder
        {
            get { return buttonCheckedBorder ?? (buttonCheckedBorder = GetBrush(ct.ButtonCheckedBorder)); }
        }

        internal Avalonia.Media.Brush ButtonArrowBackground
        {
            // Built from the same ct.Foreground as ComboBoxStaticGlyph and ComboBoxMouseOverGlyph,
            // but each property keeps its own field filled by its own GetBrush call.
            get { return buttonArrowBackground ?? (buttonArrowBackground = GetBrush(ct.Foreground)); }
        }   

        internal Avalonia.Media.Brush ComboBoxStaticBackground
        {
            get { return comboBoxStaticBackground ?? (comboBoxStaticBackground = GetBrush(ct.ComboBoxBackground)); }
        }

        internal Avalonia.Media.Brush ComboBoxStaticBorder
        {
            get { return comboBoxStaticBorder ?? (comboBoxStaticBorder = GetBrush(ct.ComboBoxStaticBorder)); }
        }

        internal Avalonia.Media.Brush ComboBoxStaticGlyph
        {
            get { return comboBoxStaticGlyph ?? (comboBoxStaticGlyph = GetBrush(ct.Foreground)); }
        }

        internal Avalonia.Media.Brush ComboBoxMouseOverBackground
        {
            // Two-color gradient with default angle 90 and no glass bands.
            get { return comboBoxMouseOverBackground ?? (comboBoxMouseOverBackground = GetBrush(ct.ComboBoxButtonSelectedGradientBegin, ct.ComboBoxButtonSelectedGradientEnd)); }
        }

        internal Avalonia.Media.Brush ComboBoxMouseOverBorder
        {
            get { return comboBoxMouseOverBorder ?? (comboBoxMouseOverBorder = GetBrush(ct.ComboBoxBorder)); }
        }

        internal Avalonia.Media.Brush ComboBoxMouseOverGlyph
        {
            get { return comboBoxMouseOverGlyph ?? (comboBoxMouseOverGlyph = GetBrush(ct.Foreground)); }
        }

        internal Avalonia.Media.Brush ComboBoxDisabledBackground
        {
            get { return comboBoxDisabledBackground ?? (comboBoxDisabledBackground = GetBrush(ct.ComboBoxDisabledBackground)); }
        }

        internal Avalonia.Media.Brush ComboBoxDisabledBorder
        {
            // Reuses the table's ComboBoxStaticBorder color for the disabled state, so a disabled
            // combo box border matches its resting border.
            get { return comboBoxDisabledBorder ?? (comboBoxDisabledBorder = GetBrush(ct.ComboBoxStaticBorder)); }
        }

        internal Avalonia.Media.Brush ComboBoxDisabledGlyph
        {
            get { return comboBoxDisabledGlyph ?? (comboBoxDisabledGlyph = GetBrush(ct.DisabledForeground)); }
        }

        internal Avalonia.Media.Brush TextBoxStaticBackground
        {
            // Reuses ComboBoxBackground, so text boxes and resting combo boxes share a background
            // color.
            get { return textBoxStaticBackground ?? (textBoxStaticBackground = GetBrush(ct.ComboBoxBackground)); }
        }

        internal Avalonia.Media.Brush SeparatorDark
        {
            get { return separatorDark ?? (separatorDark = GetBrush(ct.SeparatorDark)); }
        }

        internal Avalonia.Media.Brush MenuStripStaticBackground
        {
            // Two-color gradient at angle 0, with no glass bands.
            get { return menuStripStaticBackground ?? (menuStripStaticBackground = GetBrush(ct.MenuStripGradientBegin, ct.MenuStripGradientEnd, 0)); }
        }

        internal Avalonia.Media.Brush MenuStaticBackground
        {
            get { return menuStaticBackground ?? (menuStaticBackground = GetBrush(ct.ToolStripDropDownBackground)); }
        }

        internal Avalonia.Media.Brush MenuStaticBorder
        {
            get { return menuStaticBorder ?? (menuStaticBorder = GetBrush(ct.MenuBorder)); }
        }

        internal Avalonia.Media.Brush MenuMarginBackground
        {
            // Three-color image margin gradient at angle 0.
            get { return menuMarginBackground ?? (menuMarginBackground = GetBrush(ct.ImageMarginGradientBegin, ct.ImageMarginGradientMiddle, ct.ImageMarginGradientEnd, 0)); }
        }

        internal Avalonia.Media.Brush MenuQATBackground
        {
            get { return menuQATBackground ?? (menuQATBackground = GetBrush(ct.MenuQATGradientBegin, ct.MenuQATGradientMiddle, ct.MenuQATGradientEnd)); }
        }

        internal Avalonia.Media.Brush MenuDisabledForeground
        {
            get { return menuDisabledForeground ?? (menuDisabledForeground = GetBrush(ct.MenuDisabledForeground)); }
        }

        internal Avalonia.Media.Brush MenuItemCheckBackground
        {
            // Same colors as MenuItemHighlightBackground but never with glass bands. The highlight
            // takes its glass flag from the table instead.
            get { return menuItemCheckBackground ?? (menuItemCheckBackground = GetBrush(ct.MenuItemSelectedGradientBegin, ct.MenuItemSelectedGradientEnd)); }
        }

        internal Avalonia.Media.Brush MenuItemCheckBorder
        {
            // Same ct.MenuItemBorder color as MenuItemHighlightBorder, cached separately.
            get { return menuItemCheckBorder ?? (menuItemCheckBorder = GetBrush(ct.MenuItemBorder)); }
        }

        internal Avalonia.Media.Brush MenuItemHighlightBackground
        {
            // The named argument skips angle, leaving the default of 90, while the table's
            // MenuItemGradientGlass flag picks the banded or plain stops.
            get { return menuItemHighlightBackground ?? (menuItemHighlightBackground = GetBrush(ct.MenuItemSelectedGradientBegin, ct.MenuItemSelectedGradientEnd, glassEffect: ct.MenuItemGradientGlass)); }
        }

        internal Avalonia.Media.Brush MenuItemHighlightBorder
        {
            get { return menuItemHighlightBorder ?? (menuItemHighlightBorder = GetBrush(ct.MenuItemBorder)); }
        }

        internal Avalonia.Media.Brush TopLevelMenuItemForeground
        {
            get { return topLevelMenuItemForeground ?? (topLevelMenuItemForeground = GetBrush(ct.TopLevelMenuItemForeground)); }
        }

        internal Avalonia.Media.Brush TopLevelMenuItemDisabledForeground
        {
            get { return topLevelMenuItemDisabledForeground ?? (topLevelMenuItemDisabledForeground = GetBrush(ct.TopLevelMenuItemDisabledForeground)); }
        }

        #endregion

    }
}
