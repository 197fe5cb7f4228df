/*
 * Subclasses Avalonia's tab control so that construction loads the matching XAML markup into this
 * instance.
 */
using Avalonia;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;
using Avalonia.Styling;
using Avalonia.Layout;

namespace CustomControls
{
  [System.ComponentModel.DesignTimeVisible(false)]
  public partial class TabControl : Avalonia.Controls.TabControl
  {
    public TabControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Passing false skips the XAML load, leaving the control without anything its markup defines.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
      if (loadXaml)
        AvaloniaXamlLoader.Load(this);
    }
  }
}
