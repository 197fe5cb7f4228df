/*
 * Turns a Keys value into gesture text for display; every other conversion is left to the base
 * TypeConverter.
 */
using System.ComponentModel;
using System.Globalization;

namespace System.Windows.Forms
{
  /// <summary>Writes a <see cref="Keys"/> value as a key gesture text, modifiers first: "Ctrl+Shift+O".</summary>
  internal class KeysConverter : TypeConverter
  {
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType != typeof(string) || !(value is Keys keys))
        return base.ConvertTo(context, culture, value, destinationType);
      string text = "";
      if ((keys & Keys.Control) != 0) text += "Ctrl+";
      if ((keys & Keys.Shift) != 0) text += "Shift+";
      if ((keys & Keys.Alt) != 0) text += "Alt+";
      // The modifier bits are masked off and the key is printed by its enum name: Keys.Control |
      // Keys.Shift | Keys.O gives "Ctrl+Shift+O", and Keys.None gives "None".
      return text + (keys & Keys.KeyCode);
    }
  }
}
