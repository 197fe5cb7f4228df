/*
 * A user control that holds one borderless text box whose Text is bound two-way to the styled
 * SearchText property, so typing updates SearchText and setting SearchText updates the box.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace AvaloniaDemo;

/// <summary>
/// The search box over the catalogue: a text box whose text is SearchText.
/// </summary>
public class FilterControl : UserControl
{
    /// <summary>
    /// TwoWay is the default binding mode, so an outside binding to SearchText also receives the
    /// typed text.
    /// </summary>
    public static readonly StyledProperty<string> SearchTextProperty =
        AvaloniaProperty.Register<FilterControl, string>(nameof(SearchText), defaultBindingMode: BindingMode.TwoWay);

    public string SearchText
    {
        get => GetValue(SearchTextProperty);
        set => SetValue(SearchTextProperty, value);
    }

    public FilterControl()
    {
        var textBox = new TextBox { Watermark = "Search", BorderThickness = new Thickness(0), VerticalContentAlignment = Avalonia.Layout.VerticalAlignment.Center };
        textBox.Bind(TextBox.TextProperty, new Binding(nameof(SearchText)) { Source = this, Mode = BindingMode.TwoWay });
        Content = textBox;
    }
}
