/*
 * Presents a WinForms-style track bar backed by an Avalonia Slider, which sits inside a
 * ContentControl that acts as the hosted control. The int properties read the slider's double
 * values through casts. TickStyle and Orientation are cast to and from the Avalonia enums by
 * numeric value. Slider value changes become ValueChanged, and pointer releases become MouseUp.
 * BeginInit and EndInit do nothing, so property changes during initialization take effect at once.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;

namespace System.Windows.Forms
{
  public class TrackBar : Control, ComponentModel.ISupportInitialize
  {
    private readonly Slider slider;
    /// <summary>
    /// Hides the base control member so code in this class reaches the wrapper as a ContentControl.
    /// </summary>
    protected new ContentControl control { get; }

    public int Maximum
    {
      // The cast truncates toward zero: a slider maximum of 4.7 reads as 4.
      get => (int)slider.Maximum;
      set => slider.Maximum = value;
    }

    public int Minimum
    {
      get => (int)slider.Minimum;
      set => slider.Minimum = value;
    }

    public int Value
    {
      get => (int)slider.Value;
      set => slider.Value = value;
    }

    public int TickFrequency
    {
      get => (int)slider.TickFrequency;
      set => slider.TickFrequency = value;
    }

    public TickStyle TickStyle
    {
      // This cast depends on TickStyle and TickPlacement having matching numeric values;
      // Orientation below depends on the same kind of match.
      get => (TickStyle)slider.TickPlacement;
      set => slider.TickPlacement = (TickPlacement)value;
    }

    public Windows.Forms.Orientation Orientation
    {
      get => (Windows.Forms.Orientation)slider.Orientation;
      set => slider.Orientation = (Avalonia.Layout.Orientation)value;
    }

    public event EventHandler ValueChanged;
    protected virtual void OnValueChanged(EventArgs e)
    {
      ValueChanged?.Invoke(this, e);
    }

    public TrackBar()
    {
      slider = new Slider() { HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch, VerticalAlignment = Avalonia.Layout.VerticalAlignment.Stretch };
      // Theme resources are overridden on the slider: content margins are removed, and the thumb
      // is 8 by 16 when horizontal and 16 by 8 when vertical.
      slider.Resources["SliderPreContentMargin"] = new GridLength(0);
      slider.Resources["SliderPostContentMargin"] = new GridLength(0);
      slider.Resources["SliderThumbCornerRadius"] = new CornerRadius(2);
      slider.Resources["SliderHorizontalThumbWidth"] = 8d;
      slider.Resources["SliderHorizontalThumbHeight"] = 16d;
      slider.Resources["SliderVerticalThumbWidth"] = 16d;
      slider.Resources["SliderVerticalThumbHeight"] = 8d;
      control = new ContentControl();
      control.Content = slider;
      // An 8-unit margin on the left and right keeps the thumb from touching the wrapper's edges.
      slider.Margin = new Thickness(8, 0, 8, 0);
      base.SetControl(control);
      // Set through the property so the enum cast applies; the default is BottomRight ticks.
      TickStyle = TickStyle.BottomRight;
      slider.ValueChanged += (object sender, Avalonia.Controls.Primitives.RangeBaseValueChangedEventArgs e) => OnValueChanged(e);
      // Tunnel routing runs this handler on the slider before the release reaches its inner parts.
      slider.AddHandler(
        Avalonia.Input.InputElement.PointerReleasedEvent,
        (s, e) => OnMouseUp(Helper.GetMouseEventArgs(slider, e)),
        Avalonia.Interactivity.RoutingStrategies.Tunnel
      );
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
