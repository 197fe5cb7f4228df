using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FastReport.Forms.Avalonia
{
    public partial class DefaultThemeColors : ResourceDictionary
    {
        /// <summary>
        /// Colours exist only after Load; constructing skips nothing else.
        /// </summary>
        public DefaultThemeColors()
        {
            // Fills this dictionary from its paired markup at construction.
            AvaloniaXamlLoader.Load(this);
        }
    }
}
