using Avalonia.Controls;
using Avalonia.Styling;

namespace FastReport.Forms.Avalonia
{
  // Empty halves of the theme classes Application names; the theme files fill them.
  public partial class DefaultThemeColors : ResourceDictionary
  {
  }

  public partial class DefaultThemeControls : Styles
  {
  }
}
