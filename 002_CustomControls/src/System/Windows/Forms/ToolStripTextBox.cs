/*
 * Presents a toolstrip text box backed by a CustomControls.TextBox. Text and the editing flags are
 * read from and written to that control directly, and its TextChanged event is forwarded through
 * OnTextChanged. Styling copies renderer brushes onto the box, reusing the combo-box border
 * colours for its states.
 */
using Avalonia.Controls;
using Avalonia.Layout;

namespace System.Windows.Forms
{
  public class ToolStripTextBox : ToolStripItem
  {
    private CustomControls.TextBox textbox;

    private HorizontalAlignment textBoxTextAlign;
    public HorizontalAlignment TextBoxTextAlign
    {
      get => textBoxTextAlign;
      set
      {
        textBoxTextAlign = value;
        // The stored value is kept for the getter. For the control, Right and Center map across as
        // they are, and every other value becomes Left.
        textbox.HorizontalContentAlignment = value switch
        {
          HorizontalAlignment.Right => Avalonia.Layout.HorizontalAlignment.Right,
          HorizontalAlignment.Center => Avalonia.Layout.HorizontalAlignment.Center,
          _ => Avalonia.Layout.HorizontalAlignment.Left,
        };
      }
    }

    public override string Text { get => textbox.Text; set => textbox.Text = value; }

    public bool AcceptsReturn { get => textbox.AcceptsReturn; set => textbox.AcceptsReturn = value; }

    public bool AcceptsTab { get => textbox.AcceptsTab; set => textbox.AcceptsTab = value; }

    public bool ReadOnly { get => textbox.IsReadOnly; set => textbox.IsReadOnly = value; }

    public int MaxLength { get => textbox.MaxLength; set => textbox.MaxLength = value; }

    /// <inheritdoc/>
    public override void ApplyStyle(ToolStripProfessionalRenderer r)
    {
      textbox.Foreground = r.Foreground;
      textbox.Background = r.TextBoxStaticBackground;
      textbox.BorderBrush = r.ComboBoxStaticBorder;
      // The focused and pointer-over borders share one brush through a chained assignment.
      textbox.Resources["TextBox.Focused.Border"] = textbox.Resources["TextBox.PointerOver.Border"] = r.ComboBoxMouseOverBorder;
      textbox.Resources["TextBox.Disabled.Border"] = r.ComboBoxDisabledBorder;
    }
    #region Constructors
    public ToolStripTextBox()
    {
      // The focus indicator is turned off so the box draws no separate focus visual inside the
      // strip.
      textbox = new CustomControls.TextBox() { IsFocusIndicatorVisible = false };
      SetControl(textbox);
      textbox.VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center;
      // Both scroll bars are hidden, so long or multi-line text never shows a scroll bar.
      textbox.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, Avalonia.Controls.Primitives.ScrollBarVisibility.Hidden);
      textbox.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty,  Avalonia.Controls.Primitives.ScrollBarVisibility.Hidden);
      textbox.TextChanged += (s,e) => OnTextChanged(e);
      // AutoSize is turned off after setup, so the item's size is not left to its content.
      AutoSize = false;
    }
    #endregion Constructors
  }
}
