/*
 * Describes one grid column as an AvaloniaObject. Styled properties cover visibility, read-only
 * state, width and its limits, header text and the bound data property name, and plain properties
 * hold the header and cell templates and an editor factory. Width is coerced into the
 * MinWidth–MaxWidth range, which is 10 to 300 by default, with 50 as the starting width.
 * EffectiveWidth is what layout sums, so a hidden column takes no space.
 */
using Avalonia;
using Avalonia.Controls.Templates;
using Avalonia.Utilities;
using System;

namespace CustomControls;

public class GridColumn : AvaloniaObject
{
    /// <summary>
    /// Defines the <see cref="IsVisible"/> property.
    /// </summary>
    public static readonly StyledProperty<bool> IsVisibleProperty =
        AvaloniaProperty.Register<GridColumn, bool>(nameof(IsVisible), true);
    /// <summary>
    /// Defines the <see cref="IsReadOnly"/> property.
    /// </summary>
    public static readonly StyledProperty<bool> IsReadOnlyProperty =
        AvaloniaProperty.Register<GridColumn, bool>(nameof(IsReadOnly), false);
    /// <summary>
    /// Defines the <see cref="Width"/> property.
    /// </summary>
    public static readonly StyledProperty<double> WidthProperty =
        AvaloniaProperty.Register<GridColumn, double>(nameof(Width), coerce: OnCoerceWidth, defaultValue: 50);
    /// <summary>
    /// Defines the <see cref="MinWidth"/> property.
    /// </summary>
    public static readonly StyledProperty<double> MinWidthProperty =
        AvaloniaProperty.Register<GridColumn, double>(nameof(MinWidth), defaultValue: 10);
    /// <summary>
    /// Defines the <see cref="MaxWidth"/> property.
    /// </summary>
    public static readonly StyledProperty<double> MaxWidthProperty =
        AvaloniaProperty.Register<GridColumn, double>(nameof(MaxWidth), defaultValue: 300);
    /// <summary>
    /// Defines the <see cref="Text"/> property.
    /// </summary>
    public static readonly StyledProperty<string> TextProperty =
        AvaloniaProperty.Register<GridColumn, string>(nameof(Text));
    /// <summary>
    /// Defines the <see cref="DataPropertyName"/> property.
    /// </summary>
    public static readonly StyledProperty<string> DataPropertyNameProperty =
        AvaloniaProperty.Register<GridColumn, string>(nameof(DataPropertyName));

    public bool IsVisible
    {
        get { return GetValue(IsVisibleProperty); }
        set { SetValue(IsVisibleProperty, value); }
    }
    public bool IsReadOnly
    {
        get { return GetValue(IsReadOnlyProperty); }
        set { SetValue(IsReadOnlyProperty, value); }
    }
    /// <summary>
    /// Reads return the coerced value. Setting 5 gives 10 and setting 500 gives 300 under the
    /// default limits.
    /// </summary>
    public double Width
    {
        get { return GetValue(WidthProperty); }
        set { SetValue(WidthProperty, value); }
    }
    public double MinWidth
    {
        get { return GetValue(MinWidthProperty); }
        set { SetValue(MinWidthProperty, value); }
    }
    public double MaxWidth
    {
        get { return GetValue(MaxWidthProperty); }
        set { SetValue(MaxWidthProperty, value); }
    }
    public string Text
    {
        get { return GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }
    /// <summary>
    /// The binding path used by the text-box cell editor.
    /// </summary>
    public string DataPropertyName
    {
        get { return GetValue(DataPropertyNameProperty); }
        set { SetValue(DataPropertyNameProperty, value); }
    }
    public IDataTemplate HeaderTemplate { get; set; }
    public IDataTemplate CellTemplate { get; set; }
    public Func<CellEditor> CellEditor { get; set; }

    /// <summary>
    /// Uses the current MinWidth and MaxWidth of the same column, read when the width is set.
    /// </summary>
    private static double OnCoerceWidth(AvaloniaObject sender, double width)
    {
        return MathUtilities.Clamp(width,
            sender.GetValue(MinWidthProperty), sender.GetValue(MaxWidthProperty));

    }

    /// <summary>
    /// Layout code uses this so hidden columns count as 0 width.
    /// </summary>
    internal double EffectiveWidth => IsVisible ? Width : 0;

    /// <summary>
    /// Returns the header text, which can be null.
    /// </summary>
    public override string ToString()
    {
        return Text;
    }
}
