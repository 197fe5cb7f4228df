/*
 * Virtual colour and setting properties, one for each painted part, each building its value anew
 * on every read. None of them reads another, so overriding one leaves the rest as they are:
 * Foreground, StatusStripForeground and TopLevelMenuItemForeground return the same colour here but
 * must be overridden one by one. Gradients are given as Begin, Middle and End stops, or as Begin
 * and End only.
 */
using System.Drawing;

namespace System.Windows.Forms
{
  /// <summary>
  /// The colours <see cref="ToolStripProfessionalRenderer"/> paints with: a plain light scheme.
  /// Derive and override to change them.
  /// </summary>
  public class ProfessionalColorTable
  {
    public virtual Color Foreground => Color.FromArgb(0x1E, 0x1E, 0x1E);
    /// <summary>
    /// DisabledForeground, MenuDisabledForeground and TopLevelMenuItemDisabledForeground share one
    /// value but are separate overrides.
    /// </summary>
    public virtual Color DisabledForeground => Color.FromArgb(0xA0, 0xA0, 0xA0);

    public virtual Color ToolStripBorder => Color.FromArgb(0xD5, 0xD5, 0xD5);
    public virtual Color ToolStripGradientBegin => Color.FromArgb(0xFA, 0xFA, 0xFA);
    public virtual Color ToolStripGradientMiddle => Color.FromArgb(0xF3, 0xF3, 0xF3);
    public virtual Color ToolStripGradientEnd => Color.FromArgb(0xEB, 0xEB, 0xEB);
    public virtual Color GripDark => Color.FromArgb(0xA0, 0xA0, 0xA0);
    public virtual Color GripLight => Color.White;

    public virtual Color StatusStripGradientBegin => Color.FromArgb(0xF3, 0xF3, 0xF3);
    public virtual Color StatusStripGradientEnd => Color.FromArgb(0xE6, 0xE6, 0xE6);
    public virtual int StatusStripGradientAngle => 90;
    public virtual bool StatusStripGradientGlass => false;
    public virtual Color StatusStripForeground => Color.FromArgb(0x1E, 0x1E, 0x1E);

    /// <summary>
    /// All three stops share one value, so any gradient drawn through them is a single colour;
    /// override all three to get a visible blend.
    /// </summary>
    public virtual Color ButtonSelectedGradientBegin => Color.FromArgb(0xE5, 0xF1, 0xFB);
    public virtual Color ButtonSelectedGradientMiddle => Color.FromArgb(0xE5, 0xF1, 0xFB);
    public virtual Color ButtonSelectedGradientEnd => Color.FromArgb(0xE5, 0xF1, 0xFB);
    public virtual Color ButtonSelectedHighlightBorder => Color.FromArgb(0x7E, 0xB4, 0xEA);
    /// <summary>
    /// Likewise, the three checked stops hold one value.
    /// </summary>
    public virtual Color ButtonCheckedGradientBegin => Color.FromArgb(0xCC, 0xE4, 0xF7);
    public virtual Color ButtonCheckedGradientMiddle => Color.FromArgb(0xCC, 0xE4, 0xF7);
    public virtual Color ButtonCheckedGradientEnd => Color.FromArgb(0xCC, 0xE4, 0xF7);
    public virtual Color ButtonCheckedBorder => Color.FromArgb(0x56, 0x9D, 0xE5);

    public virtual Color ComboBoxBackground => Color.White;
    public virtual Color ComboBoxStaticBorder => Color.FromArgb(0xAB, 0xAD, 0xB3);
    /// <summary>
    /// ComboBoxBorder returns the same colour as ButtonCheckedBorder, and the combo box button's
    /// Begin and End stops match the selected and checked button colours; change these together to
    /// keep the scheme consistent.
    /// </summary>
    public virtual Color ComboBoxBorder => Color.FromArgb(0x56, 0x9D, 0xE5);
    public virtual Color ComboBoxButtonSelectedGradientBegin => Color.FromArgb(0xE5, 0xF1, 0xFB);
    public virtual Color ComboBoxButtonSelectedGradientEnd => Color.FromArgb(0xCC, 0xE4, 0xF7);
    public virtual Color ComboBoxDisabledBackground => Color.FromArgb(0xF0, 0xF0, 0xF0);

    public virtual Color SeparatorDark => Color.FromArgb(0xC8, 0xC8, 0xC8);

    public virtual Color MenuStripGradientBegin => Color.FromArgb(0xFA, 0xFA, 0xFA);
    public virtual Color MenuStripGradientEnd => Color.FromArgb(0xF0, 0xF0, 0xF0);
    public virtual Color ToolStripDropDownBackground => Color.FromArgb(0xFC, 0xFC, 0xFC);
    public virtual Color MenuBorder => Color.FromArgb(0xCC, 0xCC, 0xCC);
    public virtual Color ImageMarginGradientBegin => Color.FromArgb(0xF5, 0xF5, 0xF5);
    public virtual Color ImageMarginGradientMiddle => Color.FromArgb(0xF0, 0xF0, 0xF0);
    public virtual Color ImageMarginGradientEnd => Color.FromArgb(0xEB, 0xEB, 0xEB);
    public virtual Color MenuQATGradientBegin => Color.FromArgb(0xF5, 0xF5, 0xF5);
    public virtual Color MenuQATGradientMiddle => Color.FromArgb(0xF0, 0xF0, 0xF0);
    public virtual Color MenuQATGradientEnd => Color.FromArgb(0xE8, 0xE8, 0xE8);
    public virtual Color MenuDisabledForeground => Color.FromArgb(0xA0, 0xA0, 0xA0);
    /// <summary>
    /// Menu item selection uses the selected-button colour as Begin and the checked-button colour
    /// as End, and MenuItemBorder equals ButtonSelectedHighlightBorder.
    /// </summary>
    public virtual Color MenuItemSelectedGradientBegin => Color.FromArgb(0xE5, 0xF1, 0xFB);
    public virtual Color MenuItemSelectedGradientEnd => Color.FromArgb(0xCC, 0xE4, 0xF7);
    public virtual bool MenuItemGradientGlass => false;
    public virtual Color MenuItemBorder => Color.FromArgb(0x7E, 0xB4, 0xEA);
    public virtual Color TopLevelMenuItemForeground => Color.FromArgb(0x1E, 0x1E, 0x1E);
    public virtual Color TopLevelMenuItemDisabledForeground => Color.FromArgb(0xA0, 0xA0, 0xA0);
  }
}
