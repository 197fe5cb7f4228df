using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace System.Windows.Forms
{
  public class Control : System.ComponentModel.IComponent, IDisposable
  {
    private bool isDisposed;
    private bool updatingControlSize = false;
    private bool isMouseDblClicked;
    protected ControlStyles controlStyle;
    private Control parent;
    private DockStyle dock;
    private int height;
    private int width;
    private Drawing.Size minimumSize;
    private Drawing.Size maximumSize;
    private Cursor cursor = Cursors.Default;
    private string text;
    private Drawing.Size autoSizeValue;
    private PointerEventArgs lastMouseEventArgs;
    private Avalonia.Media.Imaging.WriteableBitmap writeableBitmap;
    private bool isPainting;

    #region Internal Properties
    /// <summary>
    /// Gets or sets the state flags of the control.
    /// </summary>
    internal ControlFlags Flags { get; set; }


    internal LayoutEngine LayoutEngine { get; }

    #endregion

    #region Public Properties
    [Browsable(false)]
    public Avalonia.Controls.Primitives.TemplatedControl control { get; private set; }

    /// <summary>
    /// Gets or sets the name of the control.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// Gets the collection of child controls.
    /// </summary>
    [Browsable(false)]
    public Control.ControlCollection Controls { get; private set; }


    /// <summary>
    /// Gets or sets the parent container of the control.
    /// </summary>
    [Browsable(false)]
    public Control Parent { get => parent; set { 
        if (parent != value) {
                if (parent != null)
                    parent.Controls.Remove(this);
                if (value != null)
                    value.Controls.Add(this);
                SetParent(value);
            }
    } }

    /// <summary>
    /// Gets or sets a value indicating whether the control can respond to user interaction.
    /// </summary>
    public bool Enabled { get => control.IsEnabled; set => control.IsEnabled = value; }

    /// <summary>
    /// Gets or sets a value indicating whether the control and all its child controls are displayed. 
    /// </summary>
    public virtual bool Visible { get => control.IsVisible; set { 
        control.IsVisible = value;
        // A docked control's space goes to its siblings, so the parent is laid out again.
        if (Dock != DockStyle.None)
          Parent?.UpdateLayout();
      } }


    /// <summary>
    /// Gets a value indicating whether the control has input focus.
    /// </summary>
    [Browsable(false)]
    public bool Focused => control.IsFocused;


    /// <summary>
    /// Gets or sets a value indicating whether the control is automatically resized.
    /// </summary>
    public virtual bool AutoSize { get; set; }


    /// <summary>
    /// Gets or sets the space between controls.
    /// </summary>
    [Browsable(false)]
    public Padding Margin { get; set; }


    /// <summary>
    /// Gets or sets the space between the contentsn and borders of the control.
    /// </summary>
    public virtual Padding Padding { get => Helper.ThicknessToPadding(control.Padding); set => control.Padding = Helper.PaddingToThickness(value); }


    /// <summary>
    /// Gets or sets the default padding of the control.
    /// </summary>
    internal Padding DefaultPadding { get; set; }


    /// <summary>
    /// Gets or sets a value indicating how a control is anchored to its parent.
    /// </summary>
    public AnchorStyles Anchor { get; set; }


    /// <summary>
    /// Gets or sets a value indicating how a control is docked to its parent.
    /// </summary>
    public virtual DockStyle Dock { get => dock; set { 
        if (dock != value) {
                dock = value;
                // A change of docking moves the siblings, so the parent layout is queued.
                Parent?.UpdateLayout();
            }
    } }


    /// <summary>
    /// Gets or sets the left edge of the control.
    /// </summary>
    public virtual int Left {
      // Location is stored as the Avalonia left margin in device-independent units. It is
      // converted to pixels and rounded, so a margin of 10 at DpiScale 1.5 gives 15.
      get => (int)Math.Round(control.Margin.Left * DpiScale);
      set {
        if (value != Left) {
          SetControlLeft(value);
          OnLocationChanged(EventArgs.Empty);
        }
      }
    }


    /// <summary>
    /// Gets or sets the top edge of the control.
    /// </summary>
    public virtual int Top {
      get => (int)Math.Round(control.Margin.Top * DpiScale);
      set {
        if (value != Top) {
          SetControlTop(value);
          OnLocationChanged(EventArgs.Empty);
        }
      }
    }


    /// <summary>
    /// Gets or sets the height of the control.
    /// </summary>
    public virtual int Height {
      get => AutoSize ? AutoSizeValue.Height : height;
      set {
        if (!AutoSize && value != height) {
          // The layout delta is taken from the old field value, so it must be queued before the
          // field is overwritten.
          UpdateLayout(0, value - height);

          height = value;
          // A negative size is kept in the field but never pushed to the Avalonia control.
          if (value >= 0 && !updatingControlSize) {
            SetControlHeight(value);
          }
          if (Dock != DockStyle.None) {
            Parent?.UpdateLayout();
          }

          OnResize(EventArgs.Empty);
        }
        else {
          // With AutoSize on, only the field is stored and no event fires. The getter keeps
          // returning the measured size until AutoSize is turned off.
          height = value;
        }
      }
    }


    /// <summary>
    /// Gets or sets the width of the control.
    /// </summary>
    public virtual int Width {
      get => AutoSize ? AutoSizeValue.Width : width;
      set {
        if (!AutoSize && value != width) {
          UpdateLayout(value - width, 0);

          width = value;
          if (value >= 0 && !updatingControlSize) {
            SetControlWidth(value);
          }
          if (Dock != DockStyle.None) {
            Parent?.UpdateLayout();
          }

          OnResize(EventArgs.Empty);
        }
        else {
          width = value;
        }
      }
    }


    /// <summary>
    /// Gets the x-coordinate that is the sum of <see cref="Left"/> and <see cref="Width"/>.
    /// </summary>
    [Browsable(false)]
    public int Right => Left + Width;


    /// <summary>
    /// Gets the y-coordinate that is the sum of <see cref="Top"/> and <see cref="Height"/>.
    /// </summary>
    [Browsable(false)]
    public int Bottom => Top + Height;


    /// <summary>
    /// Gets or sets the coordinates of the upper-left corner of the control.
    /// </summary>
    public Drawing.Point Location { get => new Drawing.Point(Left, Top); set { Left = value.X; Top = value.Y; } }


    /// <summary>
    /// Gets or sets the height and width of the control.
    /// </summary>
    public Drawing.Size Size { get => new Drawing.Size(Width, Height); set { Width = value.Width; Height = value.Height; } }


    /// <summary>
    /// Gets or sets the size and location of the control, including its nonclient elements,
    /// in pixels, relative to the parent control.
    /// </summary>
    [Browsable(false)]
    public Drawing.Rectangle Bounds { get => new Drawing.Rectangle(Left, Top, Width, Height); set { Location = value.Location; Size = value.Size; } }


    /// <summary>
    /// Gets the rectangle that represents the display area of the control.
    /// </summary>
    [Browsable(false)]
    public virtual Drawing.Rectangle DisplayRectangle => new Drawing.Rectangle(0, 0, Width, Height);


    /// <summary>
    /// Gets the rectangle that represents the client area of the control.
    /// </summary>
    [Browsable(false)]
    public virtual Drawing.Rectangle ClientRectangle => DisplayRectangle;


    /// <summary>
    /// Gets or sets the height and width of the client area of the control.
    /// </summary>
    [Browsable(false)]
    public virtual Drawing.Size ClientSize { get => Size; set => Size = value; }


    /// <summary>
    /// Gets or sets the minimum size the control can be resized to.
    /// </summary>
    public Drawing.Size MinimumSize {
      get {
        return minimumSize;
      }
      set {
        minimumSize = value;
        // The limits are stored in pixels but applied to Avalonia in DIPs.
        control.MinHeight = value.Height / DpiScale;
        control.MinWidth = value.Width / DpiScale;
      }
    }


    /// <summary>
    /// Gets or sets the maximum size the control can be resized to.
    /// </summary>
    public Drawing.Size MaximumSize {
      get {
        return maximumSize;
      }
      set {
        maximumSize = value;
        control.MaxHeight = value.Height / DpiScale;
        control.MaxWidth = value.Width / DpiScale;
      }
    }


    /// <summary>
    /// Gets a value representing the size that is the lower limit that <see cref="Width"/> or <see cref="Height"/> can be adjusted to.
    /// </summary>
    [Browsable(false)]
    public virtual Drawing.Size PreferredSize { get => new Drawing.Size(Width, Height); }


    /// <summary>
    /// Gets a value that indicates the height in pixels that <see cref="Height"/> can be adjusted to.
    /// </summary>
    [Browsable(false)]
    public int PreferredHeight => PreferredSize.Height;


    /// <summary>
    /// Gets a value that indicates the width in pixels that <see cref="Width"/> can be adjusted to.
    /// </summary>
    [Browsable(false)]
    public int PreferredWidth => PreferredSize.Width;


    /// <summary>
    /// Gets or sets the background color of the control.
    /// </summary>
    public virtual Drawing.Color BackColor { 
      get { 
        return Helper.GetColor(control.Background); 
      } 
      set { 
        control.Background = Helper.GetBrush(value);
        OnBackColorChanged(EventArgs.Empty);
        Refresh();
      } 
    }


    /// <summary>
    /// Gets or sets the foreground color of the control.
    /// </summary>
    public virtual Drawing.Color ForeColor {
      get {
        return Helper.GetColor(control.Foreground);
      }
      set {
        control.Foreground = Helper.GetBrush(value);
      }
    }


    /// <summary>
    /// Gets or sets the image that is displayed on the control.
    /// </summary>
    public virtual Drawing.Image BackgroundImage { get; set; }


    /// <summary>
    /// Gets or sets the layout of the background image.
    /// </summary>
    public virtual ImageLayout BackgroundImageLayout { get; set; }


    /// <summary>
    /// Gets or sets the font of the text displayed by the control.
    /// </summary>
    public Drawing.Font Font { get => Helper.GetFont(control, 1); set { Helper.SetFont(control, value); ResetAutoSizeValue(false); OnFontChanged(System.EventArgs.Empty); } }


    /// <summary>
    /// Gets or sets the border style of the control.
    /// </summary>
    public virtual BorderStyle BorderStyle {
      get {
        // Only the left thickness is read, so any nonzero left border counts as FixedSingle.
        return control.BorderThickness.Left != 0 ? BorderStyle.FixedSingle : BorderStyle.None;
      }
      set {
        control.BorderThickness = new Thickness(value != BorderStyle.None ? 1 : 0);
      }
    }


    /// <summary>
    /// Cursor for the current Control. This is a ambient property.
    /// </summary>
    public Cursor Cursor { get => cursor; set { 
        cursor = value;
        if (value is not null)
          value.SetCursor(control);
        else
          control.Cursor = null;
        OnCursorChanged(EventArgs.Empty);
    } }

    /// <summary>
    /// Gets or sets the text associated with this control.
    /// </summary>
    public virtual string Text { get => text; set { 
        text = value;
        // The cached measured size is dropped so that AutoSize picks up the new text.
        ResetAutoSizeValue(false);
      } }


    /// <summary>
    /// Gets or sets a value indication whether the control can accept 
    /// data that the user drags onto it.
    /// </summary>
    public bool AllowDrop {
      get {
        return Avalonia.Input.DragDrop.GetAllowDrop(control);
      }
      set {
        Avalonia.Input.DragDrop.SetAllowDrop(control, value);
      }
    }


    /// <summary>
    /// Gets or sets the tab order of the control within its container.
    /// </summary>
    public int TabIndex {
      // Avalonia's unset default of int.MaxValue is reported as 0.
      get { return control.TabIndex != int.MaxValue ? control.TabIndex : 0; }
      set { control.TabIndex = value; }
    }


    /// <summary>
    /// Gets or sets a value indicating whether the control is a tab stop.
    /// </summary>
    public bool TabStop {
      get { return control.IsTabStop; }
      set { control.IsTabStop = value; }
    }


    /// <summary>
    /// Gets or sets a value indicating whether control's elements are aligned
    /// to support locales using right-to-left fonts.
    /// </summary>
    public RightToLeft RightToLeft {
      // Inherit is returned only when no local value is set. A value inherited from a parent still
      // reads as Inherit.
      get => !control.IsSet(Avalonia.Visual.FlowDirectionProperty) ? RightToLeft.Inherit :
        (control.FlowDirection != Avalonia.Media.FlowDirection.LeftToRight ? RightToLeft.Yes : RightToLeft.No);
      set {
        if (value != RightToLeft) {
          if (value == RightToLeft.No)
            control.FlowDirection = Avalonia.Media.FlowDirection.LeftToRight;
          else if (value == RightToLeft.Yes)
            control.FlowDirection = Avalonia.Media.FlowDirection.RightToLeft;
          else
            control.ClearValue(Avalonia.Visual.FlowDirectionProperty);
          OnRightToLeftChanged();
        }
      }
    }


    /// <summary>
    /// Gets or sets the context menu strip associated with the control.
    /// </summary>
    public ContextMenuStrip ContextMenuStrip { get; set; }


    /// <summary>
    /// Gets or sets a description of a control to use with screen readers.
    /// </summary>
    public string AccessibleName { get; set; }


    /// <summary>
    /// Gets or sets the accessible role of the control.
    /// </summary>
    public AccessibleRole AccessibleRole { get; set; }


    /// <summary>
    /// Gets or sets an object that contains data to associate with the control.
    /// </summary>
    public object Tag { get; set; }


    /// <summary>
    /// Gets a value that represents the window handle of the control.
    /// </summary>
    [Browsable(false)]
    public IntPtr Handle { get => IntPtr.Zero; }


    /// <summary>
    /// Gets or sets the site of the control.
    /// </summary>
    [Browsable(false)]
    public System.ComponentModel.ISite Site { get; set; }


    /// <summary>
    /// Gets or sets a value that indicates whether the IME mode of control can be changed.
    /// </summary>
    public ImeMode ImeMode { get; set; }


    /// <summary>
    /// Gets the resolution, in unit dots per inch (DPI), that the control's parent 
    /// is scaled to if per-monitor DPI is enabled. If per-monitor DPI is not enabled or
    /// this is not a per-monitor DPI scaled child, this value represents the device resolution.
    /// to be the device resolution.
    /// </summary>
    [Browsable(false)]
    public int DeviceDpi {
      get {
        // The DPI is derived from the scale and truncated, so a scale of 1.25 gives 120.
        return (int)(DpiScale * 96);
      }
    }


    /// <summary>
    /// Gets the DPI scale factor for the control.
    /// </summary>
    [Browsable(false)]
    public double DpiScale {
      get {
        return Helper.GetDpiScale(control);
      }
    }


    internal float _dpi(float value) {
      return (float)(value * DpiScale);
    }

    internal int _dpi(int value) {
      // This truncates, so 10 at DpiScale 1.25 gives 12.
      return (int)(value * DpiScale);
    }

    /// <summary>
    /// Indicates whether this control is disposed or not.
    /// </summary>
    [Browsable(false)]
    public bool IsDisposed { get => isDisposed; }


    /// <summary>
    /// Gets the mouse modifier key state.
    /// </summary>
    public static Keys ModifierKeys { get; private set; }
    #endregion
    #region Events
    /// <summary>
    /// Occurs when the control is entered.
    /// </summary>
    public event EventHandler GotFocus;


    /// <summary>
    /// Occurs when the control is entered.
    /// </summary>
    public event EventHandler Enter;


    /// <summary>
    /// Occurs when the input focus leaves the control.
    /// </summary>
    public event EventHandler LostFocus;


    /// <summary>
    /// Occurs when the input focus leaves the control.
    /// </summary>
    public event EventHandler Leave;


    /// <summary>
    /// Occurs when the mouse button is pressed while the pointer is over the control.
    /// </summary>
    public event MouseEventHandler MouseDown;


    /// <summary>
    /// Occurs when the mouse pointer is moved over the control.
    /// </summary>
    public event MouseEventHandler MouseMove;


    /// <summary>
    /// Occurs when the mouse button is released while the pointer is over the control.
    /// </summary>
    public event MouseEventHandler MouseUp;


    /// <summary>
    /// Occurs when the mouse pointer is over the control and the mouse wheel has been moved.
    /// </summary>
    public event MouseEventHandler MouseWheel;


    /// <summary>
    /// Occurs when the mouse pointer enters the control.
    /// </summary>
    public event EventHandler MouseEnter;


    /// <summary>
    /// Occurs when the mouse pointer leaves the control.
    /// </summary>
    public event EventHandler MouseLeave;


    /// <summary>
    /// Occurs when the mouse pointer rests on the control.
    /// </summary>
    public event EventHandler MouseHover;


    /// <summary>
    /// Occurs when the control is clicked.
    /// </summary>
    public event EventHandler Click;


    /// <summary>
    /// Occurs when the control is clicked by the mouse.
    /// </summary>
    public event MouseEventHandler MouseClick;


    /// <summary>
    /// Occurs when the control is double-clicked by the mouse.
    /// </summary>
    public event MouseEventHandler MouseDoubleClick;


    /// <summary>
    /// Occurs when the control is double-clicked.
    /// </summary>
    public event EventHandler DoubleClick;


    /// <summary>
    /// Occurs when an object is dragged into the control's bounds.
    /// </summary>
    public event DragEventHandler DragEnter;


    /// <summary>
    /// Occurs when an object is dragged out of the control's bounds.
    /// </summary>
    public event EventHandler DragLeave;


    /// <summary>
    /// Occurs when an object is dragged over the control's bounds.
    /// </summary>
    public event DragEventHandler DragOver;


    /// <summary>
    /// Occurs when a drag-and-drop operation is completed.
    /// </summary>
    public event DragEventHandler DragDrop;


    /// <summary>
    /// Occurs when a key is pressed while the control has focus.
    /// </summary>
    public event KeyEventHandler KeyDown;


    /// <summary>
    /// Occurs when a key is released while the control has focus.
    /// </summary>
    public event KeyEventHandler KeyUp;


    /// <summary>
    /// Occurs when a key is pressed while the control has focus.
    /// </summary>
    public event KeyPressEventHandler KeyPress;


    /// <summary>
    /// Occurs before the KeyDown, KeyUp or KeyPress events and allows 
    /// the status of the modifier keys to be examined.
    /// </summary>
    public event PreviewKeyDownEventHandler PreviewKeyDown;


    /// <summary>
    /// Occurs when the control is redrawn.
    /// </summary>
    public event PaintEventHandler Paint;


    /// <summary>
    /// Occurs when the Location property value has changed.
    /// </summary>
    public event EventHandler LocationChanged;


    /// <summary>
    /// Occurs when the control is resized.
    /// </summary>
    public event EventHandler SizeChanged;


    /// <summary>
    /// Occurs when the control is resized.
    /// </summary>
    public event EventHandler Resize;


    /// <summary>
    /// Occurs when the Background value has changed.
    /// </summary>
    public event EventHandler BackColorChanged;


    /// <summary>
    /// Occurs when the Cursor property value has changed.
    /// </summary>
    public event EventHandler CursorChanged;


    /// <summary>
    /// Occurs when the Font property value has changed.
    /// </summary>
    public event EventHandler FontChanged;


    /// <summary>
    /// Occurs when a control's display is to be invalidated.
    /// </summary>
    public event InvalidateEventHandler Invalidated;


    /// <summary>
    /// Occured when the RightToLeft property value is changed.
    /// </summary>
    public event EventHandler RightToLeftChanged;


    /// <summary>
    /// Occurs when the Text property value changes.
    /// </summary>
    public event EventHandler TextChanged;


    /// <summary>
    /// Occurs when the <see cref="Enabled"/> property value has changed.
    /// </summary>
    public event EventHandler EnabledChanged;


    /// <summary>
    /// Occurs when the <see cref="Visible"/> property value has changed.
    /// </summary>
    public event EventHandler VisibleChanged;


    /// <summary>
    /// Occurs when a new control is added to the <see cref="Controls"/> collection.
    /// </summary>
    public event ControlEventHandler ControlAdded;


    /// <summary>
    /// Occurs when a control is removed from the <see cref="Controls"/> collection.
    /// </summary>
    public event ControlEventHandler ControlRemoved;


    /// <inheritdoc />
    public event EventHandler Disposed;

    private void WireEvents() {
      // avalonia events to mimic windows forms
      if (HasFlag(ControlFlags.HandlesSizeChanged))
        control.SizeChanged += Size_Changed;
      control.AttachedToVisualTree += (s, e) => ResetAutoSizeValue(false);
      control.PropertyChanged += (s, e) => {
      // Properties are matched by name. IsEffectivelyEnabled also changes when an ancestor is
      // disabled.
      if (e.Property.Name == "IsEffectivelyEnabled") {
          OnEnabledChanged(EventArgs.Empty);
          Refresh();
        }
        else if (e.Property.Name == "IsVisible") {
          OnVisibleChanged(EventArgs.Empty);
          Refresh();
        }
      };
      control.GotFocus += (s, e) => { OnGotFocus(e); };
      control.LostFocus += (s, e) => { OnLostFocus(e); };
      control.PointerPressed += (s, e) => {
        if (!HasFlag(ControlFlags.HandlesPointerEvents))
          return;
        e.Handled = true;
        MouseEventArgs mouseE = Helper.GetMouseEventArgs(control, e);
        // ModifierKeys is static, so it holds the modifiers from the most recent pointer or key
        // event on any control.
        ModifierKeys = Helper.GetKeyModifiers(e.KeyModifiers);
        OnMouseDown(mouseE);
        if (control.Focusable)
          control.Focus();
        // The double click is only recorded here. MouseDoubleClick and DoubleClick are raised on
        // the following release, before MouseUp.
        if (e.ClickCount == 2)
          isMouseDblClicked = true;
        // MouseClick fires on press and only for a single click, while Click fires on release.
        if (e.ClickCount == 1)
          OnMouseClick(mouseE);
      };
      control.PointerMoved += (s, e) => {
        if (!HasFlag(ControlFlags.HandlesPointerEvents))
          return;
        e.Handled = true;
        // This is the latest pointer event, which DoDragDrop later uses to start the platform
        // drag. A drag started before any pointer move over this control passes null.
        lastMouseEventArgs = e;
        ModifierKeys = Helper.GetKeyModifiers(e.KeyModifiers);
        OnMouseMove(Helper.GetMouseEventArgs(control, e));
      };
      control.PointerReleased += (s, e) => {
        if (!HasFlag(ControlFlags.HandlesPointerEvents))
          return;
        e.Handled = true;
        MouseEventArgs mouseE = Helper.GetMouseEventArgs(control, e);
        ModifierKeys = Helper.GetKeyModifiers(e.KeyModifiers);
        if (isMouseDblClicked) {
          OnMouseDoubleClick(mouseE);
          OnDoubleClick(EventArgs.Empty);
          isMouseDblClicked = false;
        }
        OnMouseUp(mouseE);
        // A buttonless MouseMove is raised after MouseUp so move handlers see that the button is
        // up.
        OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, mouseE.X, mouseE.Y, 0));
        // A right-button release opens the context menu instead of raising Click. Other buttons
        // raise neither.
        if (e.InitialPressMouseButton == MouseButton.Right)
          OnContextMenu(mouseE);
        else if (e.InitialPressMouseButton == MouseButton.Left)
          OnClick(mouseE);
      };
      // Unlike press, move and release, the wheel is forwarded even when HandlesPointerEvents is
      // off, and it is not marked handled.
      control.PointerWheelChanged += (s, e) => {
        OnMouseWheel(Helper.GetMouseEventArgs(control, e));
      };
      control.PointerEntered += (s, e) => { OnMouseEnter(e); };
      control.PointerExited += (s, e) => { OnMouseLeave(e); };

      control.AddHandler(Avalonia.Input.DragDrop.DragEnterEvent, (s, e) => {
        OnDragEnter(Helper.GetDragEventArgs(control, e));
      }, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);
      control.AddHandler(Avalonia.Input.DragDrop.DragLeaveEvent, (s, e) => { OnDragLeave(Helper.GetDragEventArgs(control, e)); }, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);

      EventHandler<Avalonia.Input.DragEventArgs> dragOverHandler = (s, e) => {
        DragEventArgs dragE = Helper.GetDragEventArgs(control, e);
        // The effect starts as None, so a drag that no handler accepts shows no-drop. Marking the
        // event handled keeps the ancestors' DragOver from overriding the result.
        dragE.Effect = DragDropEffects.None;
        OnDragOver(dragE);
        e.DragEffects = dragE.Effect;
        e.Handled = true;
      };
      control.AddHandler(Avalonia.Input.DragDrop.DragOverEvent, dragOverHandler, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);
      control.AddHandler(Avalonia.Input.DragDrop.DropEvent, (s, e) => { OnDragDrop(Helper.GetDragEventArgs(control, e)); }, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);

      control.KeyDown += (s, e) => {
        // A TextBox tagged with another wrapper belongs to that wrapper. Its keys are left to it
        // so the same KeyDown is not raised twice.
        if (e.Source is Avalonia.Controls.TextBox tb && tb.Tag != null && tb.Tag != this)
          return;

        KeyEventArgs keyE = Helper.GetKeyEventArgs(e);

        ModifierKeys = Helper.GetKeyModifiers(e.KeyModifiers);

        OnKeyDown(keyE);

        // Keys this control claims as input keys are marked handled so they do not bubble to
        // ancestors.
        if (IsInputKey(keyE.KeyData))
          keyE.Handled = true;

        e.Handled = keyE.Handled;
      };
      control.KeyUp += (s, e) => {
        KeyEventArgs keyE = Helper.GetKeyEventArgs(e);

        ModifierKeys = Helper.GetKeyModifiers(e.KeyModifiers);

        OnKeyUp(keyE);

        e.Handled = keyE.Handled;
      };

      // This is a tunnelling handler, so ProcessDialogKey sees the key before any child's bubbling
      // KeyDown. Returning true stops the key there.
      control.AddHandler(InputElement.KeyDownEvent, (s, e) => {
        KeyEventArgs keyE = Helper.GetKeyEventArgs(e);

        if (ProcessDialogKey(keyE.KeyData))
          e.Handled = true;
      }, RoutingStrategies.Tunnel, false);

      control.AddHandler(InputElement.TextInputEvent, (s, e) => {
        if (!String.IsNullOrEmpty(e.Text))
        {
          // Only the first character of the input text becomes a KeyPress, so multi-character
          // input reports just its first character.
          KeyPressEventArgs keyE = new KeyPressEventArgs(e.Text[0]);
          OnKeyPress(keyE);
          e.Handled = keyE.Handled;
        }
      }, RoutingStrategies.Tunnel, false);
    }

    private void OnContextMenu(MouseEventArgs e)
    {
      ContextMenuStrip?.Show(this, e.Location);
    }

    /// <summary>
    /// Sets control left without fire event.
    /// </summary>
    /// <param name="value"></param>
    protected void SetControlLeft(int value) {
      if (HasFlag(ControlFlags.CanSetLeft)) {
        // This is the inverse of the Left getter: 15 px at DpiScale 1.5 is stored as a margin of
        // 10. If the CanSetLeft flag is cleared, the call is ignored.
        control.Margin = new Thickness(value / DpiScale, control.Margin.Top,
          control.Margin.Right, control.Margin.Bottom);
      }
    }

    /// <summary>
    /// Sets control top without fire event.
    /// </summary>
    /// <param name="value"></param>
    protected void SetControlTop(int value) {
      if (HasFlag(ControlFlags.CanSetTop)) {
        control.Margin = new Thickness(control.Margin.Left, value / DpiScale,
          control.Margin.Right, control.Margin.Bottom);
      }
    }

    /// <summary>
    /// Sets control width without fire event.
    /// </summary>
    /// <param name="value"></param>
    protected void SetControlWidth(int value) {
      if (HasFlag(ControlFlags.CanSetWidth)) {
        control.Width = value / DpiScale;
      }
    }

    /// <summary>
    /// Sets control height without fire event.
    /// </summary>
    /// <param name="value"></param>
    protected void SetControlHeight(int value) {
      if (HasFlag(ControlFlags.CanSetHeight)) {
        control.Height = value / DpiScale;
      }
    }

    /// <summary>
    /// Sets the parent control without adding it to the parents Control collection.
    /// </summary>
    protected virtual void SetParent(Control parent) {
      this.parent = parent;
    }

    /// <summary>
    /// Gets the control's desired size in device-independent units (1/96th inch).
    /// Mostly AutoSize Width/Height.
    /// </summary>
    /// <returns>The control's desired size in device-independent units (1/96th inch).</returns>
    protected internal virtual Drawing.SizeF GetControlDesiredSize() {
      // DesiredSize includes the margin, and Left/Top are stored as the left/top margin, so those
      // are subtracted to get the control's own size.
      if (control.DesiredSize.Width == 0 || control.DesiredSize.Height == 0)
        return Drawing.SizeF.Empty;
      return new Drawing.SizeF(
        (float)(control.DesiredSize.Width - control.Margin.Left),
        (float)(control.DesiredSize.Height - control.Margin.Top));
    }

    /// <summary>
    /// Capture control size changes
    /// </summary>
    protected internal void Size_Changed(object sender, SizeChangedEventArgs e) {

      // While this flag is set, the Width and Height setters update the fields and raise events
      // but do not write the size back to the Avalonia control. Writing it back would pin a size
      // that Avalonia layout had just chosen. The values are truncated, so 100.4 DIP at DpiScale
      // 1.5 becomes 150 px.
      updatingControlSize = true;

      if (e.WidthChanged) {
        Width = (int)(e.NewSize.Width * DpiScale);
      }
      if (e.HeightChanged) {
        Height = (int)(e.NewSize.Height * DpiScale);
      }

      updatingControlSize = false;
    }

    private void OnRightToLeftChanged() {
      OnRightToLeftChanged(EventArgs.Empty);
      // The hard measure runs only for AutoSize controls, whose size depends on text direction.
      ResetAutoSizeValue(AutoSize);
      foreach (Control c in Controls) {
        // Children take this control's resulting value, and a child's setter only acts when its
        // value actually changes.
        c.RightToLeft = RightToLeft;
        c.OnParentRightToLeftChanged(EventArgs.Empty);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the control is in design mode.
    /// </summary>
    protected bool DesignMode { get => false; }


    /// <summary>
    /// Gets calculated auto size
    /// </summary>
    internal Drawing.Size AutoSizeValue {
      get {
        // An empty cached size means "not measured yet". A control whose desired size has a zero
        // side is measured again on every read.
        if (autoSizeValue.IsEmpty) {
          // Clearing the explicit size with NaN lets Measure report the natural content size
          // instead of the last fixed size. Example: 80x20 DIP at DpiScale 1.25 becomes 100x25 px.
          control.Width = double.NaN;
          control.Height = double.NaN;
          control.Measure(new Avalonia.Size(double.PositiveInfinity, double.PositiveInfinity));
          var desiredSize = GetControlDesiredSize();

          autoSizeValue.Width = (int)Math.Round(desiredSize.Width * DpiScale);
          autoSizeValue.Height = (int)Math.Round(desiredSize.Height * DpiScale);
        }
        return autoSizeValue;
      }
    }

    internal void ResetAutoSizeValue(bool hardReset) {
      if (hardReset) {
        // A hard reset measures once with a large finite constraint before the cache is cleared.
        control.Measure(new Avalonia.Size(10000, 10000));
      }
      autoSizeValue = Drawing.Size.Empty;
    }

    internal virtual void AddChild(Control child) { }

    internal virtual void RemoveChild(Control child) { }

    internal virtual void SetChildIndex(Control child, int index) { }

    internal void DoControlAdded(Control c) {
      OnControlAdded(new ControlEventArgs(c));
    }

    internal void DoControlRemoved(Control c) {
      OnControlRemoved(new ControlEventArgs(c));
    }

    internal void UpdateLayout(int dx, int dy) {
      this.LayoutEngine.AddTransaction(dx, dy);
    }

    internal void UpdateLayout() {
      this.LayoutEngine.AddTransaction();
    }

    internal void OnLayout() {
      OnLayout(new LayoutEventArgs(null, ""));
    }
    #endregion

    #region Protected Methods
    protected virtual void OnGotFocus(EventArgs e) {
      GotFocus?.Invoke(this, e);
      // Enter is raised together with GotFocus, and Leave together with LostFocus.
      Enter?.Invoke(this, e);
    }

    protected virtual void OnLostFocus(EventArgs e) {
      LostFocus?.Invoke(this, e);
      Leave?.Invoke(this, e);
    }

    protected virtual void OnMouseDown(MouseEventArgs e) {
      if (MouseDown != null)
        MouseDown(this, e);
    }

    protected virtual void OnMouseMove(MouseEventArgs e) {
      if (MouseMove != null)
        MouseMove(this, e);
    }

    protected virtual void OnMouseUp(MouseEventArgs e) {
      if (MouseUp != null)
        MouseUp(this, e);
    }

    protected virtual void OnMouseWheel(MouseEventArgs e) {
      MouseWheel?.Invoke(this, e);
    }

    protected virtual void OnMouseEnter(EventArgs e) {
      MouseEnter?.Invoke(this, e);
    }

    protected virtual void OnMouseLeave(EventArgs e) {
      MouseLeave?.Invoke(this, e);
    }

    protected virtual void OnClick(EventArgs e) {
      Click?.Invoke(this, e);
    }

    protected virtual void OnDoubleClick(EventArgs e) {
      DoubleClick?.Invoke(this, e);
    }

    protected virtual void OnMouseClick(MouseEventArgs e) {
      MouseClick?.Invoke(this, e);
    }

    protected virtual void OnMouseDoubleClick(MouseEventArgs e) {
      MouseDoubleClick?.Invoke(this, e);
    }

    protected virtual void OnDragEnter(DragEventArgs e) {
      DragEnter?.Invoke(this, e);
    }

    protected virtual void OnDragLeave(EventArgs e) {
      DragLeave?.Invoke(this, e);
    }

    protected virtual void OnDragOver(DragEventArgs e) {
      DragOver?.Invoke(this, e);
    }

    protected virtual void OnDragDrop(DragEventArgs e) {
      DragDrop?.Invoke(this, e);
    }

    protected virtual void OnKeyDown(KeyEventArgs e) {
      KeyDown?.Invoke(this, e);
    }

    protected virtual void OnKeyUp(KeyEventArgs e) {
      KeyUp?.Invoke(this, e);
    }

    protected virtual void OnKeyPress(KeyPressEventArgs e) {
      KeyPress?.Invoke(this, e);
    }

    protected virtual void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
      PreviewKeyDown?.Invoke(this, e);
    }

    protected virtual void OnLayout(LayoutEventArgs e) { }

    protected virtual void OnResize(EventArgs e) {
      OnSizeChanged(e);
      Resize?.Invoke(this, e);
    }

    protected virtual void OnLocationChanged(EventArgs e) {
      LocationChanged?.Invoke(this, e);
    }

    protected virtual void OnSizeChanged(EventArgs e) {
      SizeChanged?.Invoke(this, e);
    }

    protected virtual void OnInvalidated(InvalidateEventArgs e) {
      Invalidated?.Invoke(this, e);
    }

    protected virtual void OnBackColorChanged(EventArgs e) {
      BackColorChanged?.Invoke(this, e);
    }

    protected virtual void OnSystemColorsChanged(EventArgs e) { }

    protected virtual void OnCursorChanged(EventArgs e) {
      CursorChanged?.Invoke(this, e);
    }

    protected virtual void OnFontChanged(EventArgs e) {
      FontChanged?.Invoke(this, e);
    }

    protected virtual void OnRightToLeftChanged(EventArgs e) {
      RightToLeftChanged?.Invoke(this, e);
    }

    protected virtual void OnParentRightToLeftChanged(EventArgs e) { }

    protected virtual void OnTextChanged(EventArgs e) {
      TextChanged?.Invoke(this, e);
    }

    protected virtual void OnEnabledChanged(EventArgs e) {
      EnabledChanged?.Invoke(this, e);
    }

    protected virtual void OnVisibleChanged(EventArgs e) {
      VisibleChanged?.Invoke(this, e);
    }

    protected virtual void OnControlAdded(ControlEventArgs e) {
      ControlAdded?.Invoke(this, e);
    }

    protected virtual void OnControlRemoved(ControlEventArgs e) {
      ControlRemoved?.Invoke(this, e);
    }

    protected virtual object GetService(object service) {
      return null;
    }

    protected virtual object GetService(Type serviceType) {
      return null;
    }

    protected void SetStyle(ControlStyles flag, bool value) {
      controlStyle = value ? controlStyle | flag : controlStyle & ~flag;
      // Focusability always follows the Selectable style, whichever flag was changed.
      control.Focusable = (controlStyle & ControlStyles.Selectable) != 0;
    }

    /// <summary>
    /// Scales the location of the control and, if <see cref="AutoSize"/> property is <b>false</b>, 
    /// its size.
    /// </summary>
    /// <param name="dx">Horizontal scale factor.</param>
    /// <param name="dy">Vertical scale factor.</param>
    protected virtual void ScaleCore(float dx, float dy) {
      // A window keeps its screen position and only its size is scaled.
      if (control is not Avalonia.Controls.Window)
        Location = new Drawing.Point((int)(Location.X * dx), (int)(Location.Y * dy));
      // Values are truncated, so 15 px scaled by 1.5 gives 22.
      if (!AutoSize)
        ClientSize = new Drawing.Size((int)(ClientSize.Width * dx), (int)(ClientSize.Height * dy));
    }

    protected virtual bool IsInputKey(Keys keyData) {
      return false;
    }

    protected virtual bool ProcessDialogKey(Keys keyData) {
      return false;
    }

    /// <summary>
    /// Sets the control
    /// </summary>
    /// <param name="control">Avalonia control to set</param>
    protected void SetControl(Avalonia.Controls.Primitives.TemplatedControl control) {
      this.control = control;
      // The KeyDown handler relies on this back-reference to tell which wrapper owns an inner
      // TextBox.
      control.Tag = this;
      // Left/Top alignment makes the margin act as an absolute offset inside the parent. This is
      // what the Left/Top properties rely on.
      control.HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Left;
      control.VerticalAlignment = Avalonia.Layout.VerticalAlignment.Top;
      // Calling SetControl again replaces the collection, so children added before that call are
      // no longer listed.
      Controls = new Control.ControlCollection(this);
      WireEvents();
      // This runs after wiring so that drops stay off until a caller opts in.
      AllowDrop = false;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">Flag whether to release or not 
    /// the managed resources.</param>
    protected virtual void Dispose(bool disposing) {
      // A finalizer call does nothing, so no managed object is touched on the finalizer thread.
      if (!disposing)
        return;
      // remove from parent container
      if (parent != null)
        parent.Controls.Remove(this);

      // dispose all children controls
      for (int i = 0; i < Controls.Count; i++) {
        Control c = Controls[i];
        // Clearing the child's parent first stops the child's Dispose from removing itself from
        // this collection. Otherwise the index-based loop would shift and skip every other child.
        c.parent = null;
        c.Dispose();
      }

      // The object is marked disposed only after its children, and the bitmap is released before
      // Disposed is raised.
      isDisposed = true;
      writeableBitmap?.Dispose();
      writeableBitmap = null;
      Disposed?.Invoke(this, EventArgs.Empty);
    }

    protected virtual Drawing.Size DefaultSize { get => new Drawing.Size(Width, Height); }
    #endregion

    #region Public Methods
    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="Control"/> and its child controls and optionally 
    /// releases the managed resources.
    /// </summary>
    public void Dispose() {
      Dispose(true);
    }


    /// <summary>
    /// Begins a drag-and-drop operation.
    /// </summary>
    /// <param name="data">An object that encapsulates the data being dragged.</param>
    /// <param name="allowedEffects">One of the DragDropEffects values that represents
    /// the set of allowed effects.</param>
    public void DoDragDrop(object data, DragDropEffects allowedEffects) {
      Avalonia.Input.DataObject dataObject = new Avalonia.Input.DataObject();
      // String data goes under the text format. Any other object is stored under its type's short
      // name, which the drop target must use to read it back.
      dataObject.Set(data is string ? DataFormats.Text : data.GetType().Name, data);
      Avalonia.Input.DragDrop.DoDragDrop(lastMouseEventArgs, dataObject, allowedEffects);
      var form = FindForm();
      if (form != null) {
        form.Cursor = Cursors.Default;
      }
    }


    /// <summary>
    /// Converts the coordinates of a specified point on the screen to client coordinates.
    /// </summary>
    public Drawing.Point PointToClient(Drawing.Point pos) {
      return pos;
    }


    /// <summary>
    /// Scales the control and all its child controls.
    /// </summary>
    /// <remarks>
    /// <para/>This method doesn't scale size and location of the control. Both
    /// are scaled in <see cref="ScaleCore"/> method.
    /// </remarks>
    /// <param name="dx">Horizontal scale factor.</param>
    /// <param name="dy">Vertical scale factor.</param>
    public void Scale(float dx, float dy) {
      // A unit factor returns at once and does not touch the layout or the children.
      if (dx == 1 && dy == 1)
        return;
      // Layout is held while this control and all children are scaled. It is queued, not run, on
      // resume, and then OnLayout follows.
      SuspendLayout();

      ScaleCore(dx, dy);
      ResetAutoSizeValue(false);
      for (int i = 0; i < Controls.Count; i++) {
        Controls[i].Scale(dx, dy);
      }

      ResumeLayout(false);
      OnLayout();
    }

    private void EnumControls(Control control, Action<Control> action) {
      action(control);
      foreach (Control c in control.Controls) {
        EnumControls(c, action);
      }
    }

    /// <summary>
    /// Scales the control and all its child controls.
    /// </summary>
    /// <param name="scale">Scaling factor.</param>
    public void Scale(Drawing.SizeF scale) {
      // If the form was scaled for a different DPI, it is first scaled to the screen factor and
      // then given the remaining factor. For example, ScreenDpi 144 gives a screen factor of 1.5,
      // and scale.Width 3 leaves 2. Only scale.Width is used for both axes on this path.
      if (DeviceDpi != Helper.ScreenDpi) {
        // check if the report was in another dpi topic; set screen scaling and call AfterRescale
        float screen = (float)Helper.ScreenDpi / 96.0f;
        Scale(screen, screen); // we need this for get right size of TemplatedControls
        screen = scale.Width / screen;

        // we need reverse, because children need his namesake width when calculate location
        var all = new List<Control>();
        // EnumControls visits parents before children, so the reversed list handles every child
        // before its parent. Each SuspendLayout here is balanced by the ResumeLayout in
        // AfterRescale.
        EnumControls(this, (Control c) => { c.SuspendLayout(); all.Add(c); });
        all.Reverse();
        all.ForEach((c) => { c.AfterRescale(screen); });
      }
      else
        Scale(scale.Width, scale.Height);
    }

    internal virtual void AfterDpiChange(float rescale) {
      // apply bound.size that calculated from scale by avalonia
      if (!double.IsNaN(control.Width))
        width = (int)(control.Width * DpiScale);
      else
        width = (int)(control.Bounds.Width * DpiScale);
      if (!double.IsNaN(control.Height))
        height = (int)(control.Height * DpiScale);
      else
        height = (int)(control.Bounds.Height * DpiScale);
      ResetAutoSizeValue(false);
      ResumeLayout(false);
      OnLayout();
    }

    internal virtual void AfterRescale(float rescale) {
      // This multiplies the raw fields, not Width/Height, so an AutoSize control is rescaled from
      // its stored manual size.
      Size = new Drawing.Size((int)(width * rescale), (int)(height * rescale));
      ResumeLayout(false);
      Refresh();
    }

    /// <summary>
    /// Sets the bounds of the control to the specified location and size.
    /// </summary>
    /// <param name="left">The new <see cref="Left"/> property value of the control.</param>
    /// <param name="top">The new <see cref="Top"/> property value of the control.</param>
    /// <param name="width">The new <see cref="Width"/> property value of the control.</param>
    /// <param name="height">The new <see cref="Height"/> property value of the control.</param>
    public void SetBounds(int left, int top, int width, int height) {
      Bounds = new Drawing.Rectangle(left, top, width, height);
    }


    /// <summary>
    /// Assigns input focus to the control.
    /// </summary>
    public void Focus() {
      control.Focus();
    }


    /// <summary>
    /// Displays the control to the user.
    /// </summary>
    public void Show() {
      Visible = true;
    }


    /// <summary>
    /// Conceals the control from the user.
    /// </summary>
    public void Hide() {
      Visible = false;
    }


    /// <summary>
    /// Brings the control to the front of the zorder.
    /// </summary>
    public void BringToFront() {
      Parent?.Controls.SetChildIndex(this, 0);
    }


    /// <summary>
    /// Sends the control to the back of the zorder.
    /// </summary>
    public void SendToBack() {
      Parent?.Controls.SetChildIndex(this, Parent.Controls.Count - 1);
    }


    /// <summary>
    /// Activates the control.
    /// </summary>
    /// <remarks>
    /// Visual Studio IntelliSense opens the dropdown window when <see cref="Select"/>
    /// method is called, so it is disabled with this empty method.
    /// </remarks>
    public virtual void Select() {
    }

    /// <summary>
    /// Invalidates the specified region of the control (adds it to the control's update region) 
    /// and causes a paint message to be sent to the control.
    /// </summary>
    public virtual void Refresh() {
      // This is ignored while the control is painting.
      if (isPainting)
        return;
      control.InvalidateVisual();
    }


    /// <summary>
    /// Invalidates the entire surface of the control and causes the control to be redrawn.
    /// </summary>
    public void Invalidate() {
      Refresh();
      // The whole DisplayRectangle is always reported, whatever region was requested.
      OnInvalidated(new InvalidateEventArgs(DisplayRectangle));
    }


    /// <summary>
    /// Causes the control to redraw the invalidated regions within its client area.
    /// </summary>
    /// <param name="flag">Not used.</param>
    public void Invalidate(bool flag) {
      Invalidate();
    }


    /// <summary>
    /// Causes the control to redraw the specified area of its client area.
    /// </summary>
    /// <param name="rect">Not used.</param>
    public void Invalidate(Drawing.Rectangle rect) {
      Invalidate();
    }


    /// <summary>
    /// Causes the control to redraw.
    /// </summary>
    public void Update() {
    }


    /// <summary>
    /// Retrieves the form that the control is on.
    /// </summary>
    public Form FindForm() {
      Control parent = this;

      while (parent != null) {
        // The search starts with this control, so a form finds itself.
        if (parent is Form form)
          return form;
        parent = parent.Parent;
      }

      return null;
    }


    /// <summary>
    /// Temporarily suspends the layout logic for the control.
    /// </summary>
    public void SuspendLayout() {
      this.LayoutEngine.SuspendLayout();
    }


    /// <summary>
    /// Resumes usual layout logic.
    /// </summary>
    /// <param name="resume"><b>true</b> to resume layout logic immediately.</param>
    public virtual void ResumeLayout(bool resume) {
      // Resuming with false still queues a layout transaction.
      this.LayoutEngine.ResumeLayout(resume);
      if (resume == false)
        UpdateLayout();
    }


    /// <summary>
    /// Forces the control to apply layout logic to all its child controls.
    /// </summary>
    public void ResumeLayout() {
      ResumeLayout(true);
    }


    /// <summary>
    /// Forces the control to apply layout logic to all its child controls.
    /// </summary>
    public void PerformLayout() {
    }

    /// <summary>
    /// Forces the creation of the controls, including the creation of the control's handle and any child controls.
    /// </summary>
    public void CreateControl() {
    }

    /// <summary>
    /// Resets the <see cref="Text"/> property value to its default value.
    /// </summary>
    public void ResetText() {
      Text = "";
    }

    /// <summary>
    /// Creates, or if previously created, retrieves a cached <see cref="Drawing.Graphics"/> object for the control.
    /// </summary>
    /// <returns>A <see cref="Drawing.Graphics"/> for the control.</returns>
    public Drawing.Graphics CreateGraphics() {
      // This returns a graphics on a new 1x1 bitmap that is not tied to the control's surface.
      return Drawing.Graphics.FromImage(new Drawing.Bitmap(1, 1));
    }

    /// <summary>
    /// Executes the specified delegate on the thread that owns the control's underlying window handle.
    /// </summary>
    /// <param name="action">A delegate to a method that takes no parameters.</param>
    public void Invoke(Action action) {
      // This blocks until the dispatcher has run the action.
      Avalonia.Threading.Dispatcher.UIThread.Invoke(action);
    }


    /// <summary>
    /// Converts the location of the control to screen coordinates.
    /// </summary>
    /// <param name="point">The upper-left corner of the control.</param>
    /// <returns>The current location of the control in screen coordinates.</returns>
    public virtual Drawing.Point PointToScreen(Drawing.Point point) {
      // Before the control is loaded, the point is returned unconverted.
      if (!control.IsLoaded)
        return point;
      // The input is in pixels and is converted to DIPs, because Avalonia's PointToScreen takes
      // DIPs and returns screen pixels.
      var p = control.PointToScreen(new Avalonia.Point(point.X / DpiScale, point.Y / DpiScale));
      return new Drawing.Point(p.X, p.Y);
    }

    /// <summary>
    /// Draws the control image to bitmap.
    /// </summary>
    /// <param name="bitmap">Target <b>Bitmap</b> instance.</param>
    /// <param name="rect">Bounds rectangle.</param>
    public virtual void DrawToBitmap(Drawing.Bitmap bitmap, Drawing.Rectangle rect) {
      Helper.DrawControl(control, bitmap, Width, Height, DeviceDpi);
    }
    #endregion

    #region Internal Methods
    /// <summary>
    /// Checks if the specified control flag is set.
    /// </summary>
    internal bool HasFlag(ControlFlags flag) {
      // This is true if any bit of the given flag is set.
      return (this.Flags & flag) != 0;
    }

    /// <summary>
    /// Sets or clears the control state flag.
    /// </summary>
    internal void SetFlag(ControlFlags flag, bool value) {
      this.Flags = value ? this.Flags | flag : this.Flags & ~flag;
    }
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="Control"/> class.
    /// </summary>
    public Control() {
      this.LayoutEngine = new LayoutEngine(this);
      Anchor = AnchorStyles.Top | AnchorStyles.Left;
      controlStyle = ControlStyles.Selectable;
      Flags = ControlFlags.All;
      // This creates the default owner-drawn Avalonia control. Events are wired in SetControl, so
      // LayoutEngine and Flags must already be set.
      SetControl(new Control.OwnerDrawControl(this));
    }

    ~Control() {
      Dispose(false);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the control is painted on the render thread.
    /// </summary>
    public bool PaintOnRenderThread { get; set; }

    /// <summary>
    /// This check if panel dont have child with dock property set to fill and also we set Padding to 0 - don't paint parent panel.
    /// This only for performance, remove this will not break any function, so we can remove this, if needed.
    /// </summary>
    /// <returns>True if paint require.</returns>
    private bool IsPaintingRequired() {
      // With no padding, a Fill-docked child covers the whole area, so this control's own painting
      // would not be visible.
      if (this.Padding == Windows.Forms.Padding.Empty) {
        foreach (Control child in this.Controls) {
          if (child.Dock == DockStyle.Fill)
            return false;
        }
      }
      return true;
    }

    internal void DoPaint(Avalonia.Media.DrawingContext drawingContext)
    {
      // An empty or hidden control skips painting entirely, including the bitmap allocation below.
      if (Width <= 0 || Height <= 0 || !control.IsVisible)
        return;

      if (!IsPaintingRequired())
          return;

      // While this flag is set, Refresh is ignored, so paint handlers that change properties
      // cannot queue another render from inside this one.
      isPainting = true;

      if (PaintOnRenderThread)
      {
        // On this path the drawing only happens later, on the render thread, so the isPainting
        // guard covers just the queuing.
        drawingContext.Custom(new DrawOp(new Avalonia.Rect(control.Bounds.Size), this));
      }
      else {
        try {
          // The bitmap is sized in device pixels and is reallocated only when the pixel size
          // changes.
          if (writeableBitmap == null || writeableBitmap.PixelSize.Width != Width || writeableBitmap.PixelSize.Height != Height) {
            writeableBitmap?.Dispose();
            writeableBitmap = new Avalonia.Media.Imaging.WriteableBitmap(new Avalonia.PixelSize(Width, Height),
                                                                   new Avalonia.Vector(96, 96),
                                                                   Avalonia.Platform.PixelFormat.Bgra8888,
                                                                   Avalonia.Platform.AlphaFormat.Premul);
          }
          using (var framebuffer = writeableBitmap.Lock())
          using (var surface = SkiaSharp.SKSurface.Create(new SkiaSharp.SKImageInfo(Width, Height, SkiaSharp.SKColorType.Bgra8888, SkiaSharp.SKAlphaType.Premul),
                                                          framebuffer.Address, framebuffer.RowBytes, new SkiaSharp.SKSurfaceProperties(SkiaSharp.SKPixelGeometry.RgbHorizontal))) {
            using (var graphics = new Drawing.Graphics(surface.Canvas) { FontScale = (float)DpiScale }) {
              graphics.SetClip(DisplayRectangle);
              PaintEventArgs e = new PaintEventArgs(graphics, new Drawing.Rectangle(0, 0, Width, Height));
              OnPaintBackground(e);
              OnPaint(e);
            }
          }
          // The bitmap is painted left-to-right, so in right-to-left mode it is mirrored around
          // the control's DIP width.
          if (control.FlowDirection == Avalonia.Media.FlowDirection.RightToLeft)
            drawingContext.PushTransform(new Matrix(-1, 0, 0, 1, Width / DpiScale, 0));
          // The pixel-sized bitmap is drawn into a DIP rectangle, so 150x75 px at DpiScale 1.5
          // fills 100x50 DIP.
          drawingContext.DrawImage(writeableBitmap, new Rect(0, 0, Width / DpiScale, Height / DpiScale));
        }
        catch {
          // Any painting failure draws a white box with a red cross instead of propagating.
          // Because the exception is caught, isPainting is still reset below.
          drawingContext.DrawRectangle(Brushes.White, null, new Rect(0, 0, control.Bounds.Width, control.Bounds.Height));
          drawingContext.DrawLine(new Avalonia.Media.Pen(Brushes.Red), new Point(0, 0), new Point(control.Bounds.Width, control.Bounds.Height));
          drawingContext.DrawLine(new Avalonia.Media.Pen(Brushes.Red), new Point(control.Bounds.Width, 0), new Point(0, control.Bounds.Height));
        }
      }

      isPainting = false;
    }

    /// <summary>
    /// Raises the PaintBackground event.
    /// </summary>
    /// <param name="e">A <see cref="PaintEventArgs"/> that contains event data.</param>
    protected virtual void OnPaintBackground(PaintEventArgs e) {
      Drawing.Color backColor = BackColor;
      // A transparent color, or with the SupportsTransparentBackColor style a color that is not
      // opaque, takes the nearest non-transparent ancestor color. If every ancestor is
      // transparent, the original color is used.
      if (backColor == Drawing.Color.Transparent || ((controlStyle & ControlStyles.SupportsTransparentBackColor) != 0 && backColor.A < 255)) {
        for (Control p = Parent; p != null; p = p.Parent)
          if (p.BackColor != Drawing.Color.Transparent) {
            backColor = p.BackColor;
            break;
          }
      }
      e.Graphics.Clear(backColor);
    }

    /// <summary>
    /// Raises the Paint event.
    /// </summary>
    /// <param name="e">A <see cref="PaintEventArgs"/> that contains event data.</param>
    protected virtual void OnPaint(PaintEventArgs e) {
      Paint?.Invoke(this, e);
    }

    #region Nested type: ControlCollection

    public class ControlCollection : System.Collections.CollectionBase {
      #region Internal Methods

      private void Find(string name, bool searchChildren, List<Control> result) {
        // Search is depth-first: a control is matched before its descendants, so nested hits
        // follow their ancestor in the result.
        foreach (Control c in List) {
          if (c.Name == name)
            result.Add(c);

          if (searchChildren)
            c.Controls.Find(name, searchChildren, result);
        }
      }

      #endregion Internal Methods

      #region Fields

      private Control owner;

      #endregion Fields

      #region Public Properties

      /// <summary>
      /// Gets the contol at the specified index.
      /// </summary>
      /// <param name="index">The integer index of the control the indexer uses to 
      /// find the control in the collection (zero-based).</param>
      /// <returns>A control.</returns>
      public Control this[int index] {
        get {
          return (Control)List[index];
        }
      }

      #endregion

      #region Constructors

      public ControlCollection(Control owner)
        : base() {
        this.owner = owner;
      }

      #endregion

      #region Public Methods

      /// <summary>
      /// Adds the specified control to the control collection.
      /// </summary>
      /// <param name="control">The control to add.</param>
      /// <returns>The integer index of the control in the collection.</returns>
      public int Add(Control control) {
        // Adding a control that is already present returns its index and raises no events.
        int index = IndexOf(control);
        if (index != -1)
          return index;

        // A control is detached from its previous parent before being listed here, so it is never
        // in two collections.
        if (control.Parent != null)
          control.Parent = null;

        int result = List.Add(control);
        owner.AddChild(control);
        control.SetParent(owner);
        if (control.Dock != DockStyle.None) {
          owner.UpdateLayout();
        }
        owner.DoControlAdded(control);
        return result;
      }

      /// <summary>
      /// Adds a new control to the Controls collection.
      /// </summary>
      /// <param name="controls">An array of controls.</param>
      public void AddRange(Control[] controls) {
        foreach (var c in controls)
          Add(c);
      }

      /// <summary>
      /// Remove the specified control from the control collection.
      /// </summary>
      /// <param name="control">The control to remove.</param>
      public void Remove(Control control) {
        List.Remove(control);
        owner.RemoveChild(control);
        control.SetParent(null);
        if (control.Dock != DockStyle.None) {
          owner.UpdateLayout();
        }
        owner.DoControlRemoved(control);
      }

      /// <summary>
      /// Remove the control at the specified index from the control collection.
      /// </summary>
      /// <param name="index">The integer index of the control to remove.</param>
      public void RemoveAt(int index) {
        Remove(this[index]);
      }

      /// <summary>
      /// Clear the control collection.
      /// </summary>
      public new void Clear() {
        // This removes one at a time so every child gets RemoveChild and a ControlRemoved event.
        // It hides the base Clear, which would skip both.
        while (Count > 0)
          Remove(this[0]);
      }

      /// <summary>
      /// Retrieves the index of the specified control.
      /// </summary>
      /// <param name="control">The control to search for.</param>
      /// <returns>The integer index of the control in the collection.</returns>
      public int IndexOf(Control control) {
        return List.IndexOf(control);
      }

      /// <summary>
      /// Determines whether the specified control is located in the collection.
      /// </summary>
      /// <param name="control">The control to search for.</param>
      /// <returns></returns>
      public bool Contains(Control control) {
        return List.Contains(control);
      }

      /// <summary>
      /// Sets the index of the specified child control, which sets the value of the Index property for the child control.
      /// </summary>
      /// <param name="control">The control whose index is to be set.</param>
      /// <param name="index">The new index value of the control.</param>
      public void SetChildIndex(Control control, int index) {
        // The index is applied after removal. SendToBack's Count - 1 therefore puts the control
        // last, and index 0 is the front.
        List.Remove(control);
        List.Insert(index, control);
        // The visual child is removed and re-added at the new index, then the parent is set again.
        owner.RemoveChild(control);
        owner.SetChildIndex(control, index);
        control.SetParent(owner);
        if (control.Dock != DockStyle.None) {
          owner.UpdateLayout();
        }
      }

      /// <summary>
      /// Inserts the control into the control collection at the specified index.
      /// </summary>
      /// <param name="index">The integer index to insert the control at.</param>
      /// <param name="control">The control to insert.</param>
      public void Insert(int index, Control control) {
        // Add appends, or keeps an existing entry, and the control is then moved to the requested
        // index.
        Add(control);
        SetChildIndex(control, index);
      }

      /// <summary>
      /// Searches a control collection for controls with a specified name.
      /// </summary>
      /// <param name="name">The control name to search for.</param>
      /// <param name="searchChildren"><b>true</b> to prefrom a recursive search; otherwise, <b>false</b>.</param>
      /// <returns>An array of controls.</returns>
      public Control[] Find(string name, bool searchChildren) {
        List<Control> list = new List<Control>();
        Find(name, searchChildren, list);
        return list.ToArray();
      }

      #endregion
    }

    #endregion Nested type: ControlCollection

    class OwnerDrawControl : Avalonia.Controls.Primitives.TemplatedControl
    {
      private Control owner;

      public override void Render(DrawingContext drawingContext)
      {
        // All rendering is delegated to the wrapper, which paints through its Paint events.
        owner.DoPaint(drawingContext);
      }

      public OwnerDrawControl(Control owner)
      {
        this.owner = owner;
      }
    }

    private class DrawOp : Avalonia.Rendering.SceneGraph.ICustomDrawOperation
    {
      private readonly Avalonia.Rect _bounds;
      private Control _control;
      private readonly double _dpiScale;
      private readonly Drawing.Color _backColor;

      public Avalonia.Rect Bounds { get => _bounds; }

      public DrawOp(Avalonia.Rect bounds, Control control)
      {
        _bounds = bounds;
        _control = control;
        // DPI scale and back color are captured when the operation is created. Render then does
        // not read them from the control.
        _dpiScale = control.DpiScale;
        _backColor = control.BackColor;
      }

      public void Dispose()
      {
        // No-op
      }

      /// <summary>
      /// Never matching a previous operation makes the renderer treat each frame as changed and
      /// redraw.
      /// </summary>
      public bool Equals(Avalonia.Rendering.SceneGraph.ICustomDrawOperation other)
      {
        return false;
      }

      public bool HitTest(Avalonia.Point p) => true;

      public void Render(Avalonia.Media.ImmediateDrawingContext context)
      {
        var leaseFeature = context.TryGetFeature<Avalonia.Skia.ISkiaSharpApiLeaseFeature>();
        // Without the SkiaSharp lease feature, nothing is drawn.
        if (leaseFeature is not null) {
          using (var lease = leaseFeature.Lease()) {
            var canvas = lease.SkCanvas;
            canvas.Save();
            try {
              var matrix = canvas.TotalMatrix;
              // The matrix is reset so drawing uses device pixels. Only the translation is
              // reapplied, because Width/Height are already in pixels and the scale must not be
              // applied twice.
              canvas.ResetMatrix();
              var g = new Drawing.Graphics(canvas) { FontScale = (float)_dpiScale };
              var rect = new Drawing.Rectangle(0, 0, _control.Width, _control.Height);
              PaintEventArgs pea = new PaintEventArgs(g, rect);

              g.TranslateTransform(matrix.TransX, matrix.TransY);
              g.SetClip(rect);
              // This path clears with the captured color and calls OnPaint directly, so
              // OnPaintBackground and its parent color lookup are not used here.
              g.Clear(_backColor);
              _control.OnPaint(pea);
            }
            finally {
              canvas.Restore();
            }
          }
        }
      }
    }
  }
}
