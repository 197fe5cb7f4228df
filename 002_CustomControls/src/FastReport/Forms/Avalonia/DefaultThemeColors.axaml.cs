/*
 * A resource dictionary whose constructor fills itself from its companion XAML markup, then runs
 * two further setup methods on the same instance.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;

namespace FastReport.Forms.Avalonia
{
    public partial class DefaultThemeColors : ResourceDictionary
    {
        public DefaultThemeColors() 
        {
            // The markup is loaded first, so its resources are already in the dictionary when the
            // two calls below run.
            AvaloniaXamlLoader.Load(this);
            AddCodeBrushes();
            AddKeyedBrushes();
        }
    }
}
