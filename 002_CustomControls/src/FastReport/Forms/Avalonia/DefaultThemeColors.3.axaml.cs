using global::Avalonia;
using global::Avalonia.Controls;
using global::Avalonia.Media;
using global::System;

namespace FastReport.Forms.Avalonia
{
    public partial class DefaultThemeColors : global::Avalonia.Controls.ResourceDictionary
    {
    }
}
