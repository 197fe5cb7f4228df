/*
 * These tests cover the Windows Forms layer whose forms are backed by Avalonia windows, run
 * headless. The areas are painting and input of plain controls, dock and anchor layout, message
 * boxes, TrackBar, ToolTip, ChromeWindow, key data, clipboard and conversions, and two design-time
 * editors. Most tests build a Form, get its Avalonia window through Show, then check pixels from a
 * Shot capture or send input with Click, KeyPress and MouseMove. Modal calls such as
 * MessageBox.Show block, so each test posts its answer to the dispatcher beforehand; the posted
 * job runs while the modal call is waiting.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Linq;
using System.Windows.Forms;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Xunit;
using Drawing = System.Drawing;
using AWindow = Avalonia.Controls.Window;
using Keys = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using Control = System.Windows.Forms.Control;
using ToolTip = System.Windows.Forms.ToolTip;
using Application = System.Windows.Forms.Application;

namespace Tests
{
  public class FormsTests
  {
    /// <summary>
    /// Selectable is turned on so the box can take focus and receive the key press sent to the
    /// window.
    /// </summary>
    class Box : Control { public Box() { SetStyle(ControlStyles.Selectable, true); } }
    /// <summary>
    /// Adds SupportsTransparentBackColor on top of Box, so the test can check that an opaque
    /// BackColor still paints under that style.
    /// </summary>
    class SeeThroughBox : Box { public SeeThroughBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); } }

    /// <summary>
    /// Shows the form and runs pending dispatcher jobs so layout and rendering are done. It then
    /// returns the Avalonia window held in the form's control field.
    /// </summary>
    static AWindow Show(Form form)
    {
      form.Show();
      Dispatcher.UIThread.RunJobs();
      return (AWindow)form.control;
    }

    // A control in a form is drawn at its pixel bounds through the drawing library and takes input.
    [AvaloniaFact]
    public void Control_PaintsAndTakesInput()
    {
      var form = new Form { Size = new Drawing.Size(200, 150), BackColor = Drawing.Color.White };
      var box = new Box { Bounds = new Drawing.Rectangle(20, 30, 100, 60), BackColor = Drawing.Color.Yellow };
      box.Paint += (s, e) => e.Graphics.FillRectangle(Drawing.Brushes.Black, new Drawing.Rectangle(10, 10, 30, 20));
      form.Controls.Add(box);
      var w = Show(form);
      var frame = new Shot(w);
      // Form point (10,10) is white. (25,35) is box-local (5,5), which shows the yellow back
      // colour. (35,45) is box-local (15,15), inside the black rectangle painted from (10,10) to
      // (40,30). Window and form coordinates coincide here.
      Assert.Equal((0xFFFFFFu, 0xFFFF00u, 0x000000u), (frame[10, 10] & 0xFFFFFF, frame[25, 35] & 0xFFFFFF, frame[35, 45] & 0xFFFFFF));
      // a control that supports a transparent back colour still shows its own opaque one
      form.Controls.Add(new SeeThroughBox { Bounds = new Drawing.Rectangle(130, 30, 40, 40), BackColor = Drawing.Color.Red });
      // The child added after Show needs a dispatcher pass before a new capture shows it; (150,50)
      // is its centre.
      Dispatcher.UIThread.RunJobs();
      Assert.Equal(0xFF0000u, new Shot(w)[150, 50] & 0xFFFFFF);

      MouseEventArgs down = null;
      KeyEventArgs key = null;
      int clicks = 0;
      box.MouseDown += (s, e) => down = e;
      box.Click += (s, e) => clicks++;
      box.KeyDown += (s, e) => key = e;
      // Window point (30,45) minus the box origin (20,30) gives the expected box-local (10,15).
      Click(w, new Avalonia.Point(30, 45));
      Assert.Equal((MouseButtons.Left, 10, 15, 1), (down.Button, down.X, down.Y, clicks));
      // Control+A arrives as one KeyData value with the modifier bit or-ed into the key code.
      w.KeyPress(Key.A, RawInputModifiers.Control);
      Assert.Equal(Keys.Control | Keys.A, key.KeyData);
      form.Hide();
    }

    // Rules: docked children share the parent's area (last added docks first); anchors follow a resize.
    [AvaloniaFact]
    public void DockAndAnchor_FollowParentResize()
    {
      var form = new Form { Size = new Drawing.Size(300, 200) };
      var fill = new Box { Dock = DockStyle.Fill };
      var top = new Box { Height = 40, Dock = DockStyle.Top };
      var right = new Box { Bounds = new Drawing.Rectangle(250, 60, 40, 30), Anchor = AnchorStyles.Top | AnchorStyles.Right };
      var stretch = new Box { Bounds = new Drawing.Rectangle(10, 60, 100, 30), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
      // top is added after fill, so it takes the upper 40 pixels of the 300x200 form and fill gets
      // (0,40) to (300,200).
      form.Controls.AddRange(new Control[] { fill, top, right, stretch });
      Show(form);
      Assert.Equal(new Drawing.Rectangle(0, 0, 300, 40), top.Bounds);
      Assert.Equal(new Drawing.Rectangle(0, 40, 300, 160), fill.Bounds);

      // Anchored sides keep their gaps. right had 10 px to the right edge, so at width 400 its X
      // is 400 - 10 - 40 = 350. stretch had 190 px on the right, so its width is 400 - 10 - 190 =
      // 200. It had 110 px below, so its Y is 250 - 110 - 30 = 110.
      form.Size = new Drawing.Size(400, 250);
      Dispatcher.UIThread.RunJobs();
      Assert.Equal(new Drawing.Rectangle(0, 40, 400, 210), fill.Bounds);
      Assert.Equal(new Drawing.Rectangle(350, 60, 40, 30), right.Bounds);
      Assert.Equal(new Drawing.Rectangle(10, 110, 200, 30), stretch.Bounds);

      // Scale sizes the form and each child once; the suspended layout does not move anchors again.
      form.Scale(2f, 2f);
      // Every bound doubles from the 400x250 state. right (350,60,40,30) becomes (700,120,80,60).
      // fill, below a top now 80 high in an 800x500 form, is 800 by 420.
      Dispatcher.UIThread.RunJobs();
      Assert.Equal(new Drawing.Rectangle(700, 120, 80, 60), right.Bounds);
      Assert.Equal(new Drawing.Rectangle(0, 80, 800, 420), fill.Bounds);
      form.Hide();
    }

    // The message box shows what it is asked and returns the button pressed; Escape gives Cancel.
    [AvaloniaFact]
    public void MessageBox_ReturnsPressedButton()
    {
      // The message box is looked up among this window's OwnedWindows, so the window is created
      // before Show is called.
      var main = MainWindow();
      CustomControls.MessageWindow box = null;
      // The job is posted before the blocking call, so it runs while MessageBox.Show waits: it
      // finds the single owned MessageWindow and raises a click on its No button.
      Dispatcher.UIThread.Post(() =>
      {
        box = main.OwnedWindows.OfType<CustomControls.MessageWindow>().Single();
        box.FindControl<Avalonia.Controls.Button>("btnNo").RaiseEvent(new RoutedEventArgs(Avalonia.Controls.Button.ClickEvent));
      });
      Assert.Equal(DialogResult.No, MessageBox.Show("Save changes?", "Editor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
      // box is still referenced after it closed, so its title, text and icon image can be read
      // here.
      Assert.Equal("Editor", box.Title);
      Assert.Equal("Save changes?", box.FindControl<Avalonia.Controls.TextBlock>("txtText").Text);
      Assert.True(box.FindControl<Avalonia.Controls.Image>("imgQuestion").IsVisible);

      // Escape on a box whose only button is OK still yields Cancel.
      Dispatcher.UIThread.Post(() => main.OwnedWindows[0].KeyPress(Key.Escape, RawInputModifiers.None));
      Assert.Equal(DialogResult.Cancel, MessageBox.Show("Done", "Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
    }

    /// <summary>
    /// Reads the inherited tooltip popup to get the text now open; Shown is null while the popup is
    /// closed.
    /// </summary>
    class Tip : ToolTip
    {
      public string Shown => tooltip.IsOpen ? ((TextBlock)((Border)tooltip.Child).Child).Text : null;
    }

    // TrackBar, ToolTip and ChromeWindow.
    [AvaloniaFact]
    public void TrackBarToolTipAndChromeWindow()
    {
      var form = new Form();
      var bar = new TrackBar { Bounds = new Drawing.Rectangle(0, 0, 100, 30), Maximum = 10 };
      int changed = 0;
      bar.ValueChanged += (s, e) => changed++;
      form.Controls.Add(bar);
      var w = Show(form);
      // One programmatic value change raises ValueChanged once. The orientation change raises none
      // and leaves TickStyle at BottomRight.
      bar.Value = 4;
      bar.Orientation = Orientation.Vertical;
      Assert.Equal((1, TickStyle.BottomRight, Orientation.Vertical), (changed, bar.TickStyle, bar.Orientation));

      var tip = new Tip();
      // The pointer is already over the bar when SetToolTip runs, and one dispatcher pass is
      // enough for the tip to open with its text.
      w.MouseMove(new Avalonia.Point(50, 15));
      tip.SetToolTip(bar, "Zoom");
      Dispatcher.UIThread.RunJobs();
      Assert.Equal("Zoom", tip.Shown);

      // right to left, a click's X is mirrored across the slider's laid-out width
      bar.Orientation = Orientation.Horizontal;
      // The jobs run below lay out the horizontal, right-to-left slider before its width is read.
      bar.RightToLeft = RightToLeft.Yes;
      MouseEventArgs up = null;
      bar.MouseUp += (s, e) => up = e;
      Dispatcher.UIThread.RunJobs();
      var slider = (Avalonia.Controls.Slider)((ContentControl)bar.control).Content;
      Click(w, new Avalonia.Point(30, 15));
      // The expected X is the slider's width minus the click's X inside the slider, so a click
      // near the left edge reads as near the right.
      Assert.Equal((int)(slider.Bounds.Width - Avalonia.VisualExtensions.TranslatePoint(w, new Avalonia.Point(30, 15), slider).Value.X), up.X);
      form.Hide();

      // FixedDialog turns MaximizeBox off even though it was set true first, and it clears
      // CanResize and ShowIcon.
      var chrome = new ChromeWindow { MaximizeBox = true, FormBorderStyle = FormBorderStyle.FixedDialog };
      Assert.Equal((false, false, false), (chrome.CanResize, chrome.MaximizeBox, chrome.ShowIcon));
      // Switching to Sizable restores resizing and the icon but not the maximize box, so that is
      // set again below.
      chrome.FormBorderStyle = FormBorderStyle.Sizable;
      Assert.Equal((true, true), (chrome.CanResize, chrome.ShowIcon));
      chrome.MinimizeBox = false;
      chrome.MaximizeBox = true;
      // The CanMinimize and CanMaximize values are read only after UpdateWindowItems has run on
      // the box flags.
      chrome.UpdateWindowItems();
      Assert.Equal((false, true), (chrome.CanMinimize, chrome.CanMaximize));
    }

    // Rules: key data splits into code and modifiers; a code outside Keys reads as None.
    [Fact]
    public void KeyEventArgs_SplitsKeyData()
    {
      var e = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F5);
      // 116 is the numeric value of Keys.F5. KeyCode and Modifiers are the key and modifier halves
      // of KeyData.
      Assert.Equal((Keys.F5, Keys.Control | Keys.Shift, 116, true, true, false), (e.KeyCode, e.Modifiers, e.KeyValue, e.Control, e.Shift, e.Alt));
      Assert.Equal(Keys.None, new KeyEventArgs((Keys)193 | Keys.Alt).KeyCode);
    }

    // Clipboard round trip, DoEvents, a synchronous dialog, colour and font conversions.
    [AvaloniaFact]
    public void Services_ClipboardDialogsAndConversions()
    {
      var main = MainWindow();
      Clipboard.SetText("copied");
      Assert.True(Clipboard.ContainsText());
      Assert.Equal("copied", Clipboard.GetText());
      // the English table initialises and is reachable
      Assert.Equal("Design", FastReport.Forms.Avalonia.Localization.en["Design"]);

      bool ran = false;
      // DoEvents has to run this posted job before it returns.
      Dispatcher.UIThread.Post(() => ran = true);
      Application.DoEvents();
      Assert.True(ran);

      var dialog = new AWindow();
      // Close(7) runs inside ShowDialogSync's wait, and its argument becomes the typed result.
      Dispatcher.UIThread.Post(() => dialog.Close(7));
      Assert.Equal(7, dialog.ShowDialogSync<int>(main));

      Assert.Equal(Avalonia.Media.Color.FromRgb(240, 240, 240), Helper.GetColor(Drawing.SystemColors.Control));
      // A 9-point font becomes 12 pixels (9 × 96 / 72). Underline gives one text decoration, and a
      // style without Bold gives Regular weight.
      Helper.SetFont(new Drawing.Font("Arial", 9, Drawing.FontStyle.Underline), out _, out var size, out _, out var weight, out var deco);
      Assert.Equal((12.0, Avalonia.Media.FontWeight.Regular, 1), (size, weight, deco.Count));
    }

    /// <summary>
    /// One object acts as service provider, drop-down editor host and event binding service;
    /// GetService returns itself for any requested type it implements. Before and After hold the
    /// captures taken around the click in DropDownControl.
    /// </summary>
    class Services : IServiceProvider, IWindowsFormsEditorService, IEventBindingService
    {
      public Shot Before, After;
      public object GetService(Type t) => t.IsInstanceOfType(this) ? this : null;

      /// <summary>
      /// Instead of opening a drop-down, this hosts the editor's control in a shown form. It
      /// captures the form, clicks window point (15,60), then captures again.
      /// </summary>
      public void DropDownControl(Control control)
      {
        var form = new Form();
        form.Controls.Add(control);
        var w = Show(form);
        Before = new Shot(w);
        Click(w, new Avalonia.Point(15, 60));
        After = new Shot(w);
        form.Hide();
      }

      /// <summary>
      /// Turns each event into a string property of the same name; these are the names EventsTab
      /// lists.
      /// </summary>
      public PropertyDescriptorCollection GetEventProperties(EventDescriptorCollection events) =>
        new(events.Cast<EventDescriptor>().Select(e => TypeDescriptor.CreateProperty(typeof(Services), e.Name, typeof(string))).ToArray());
      public string CreateUniqueMethodName(IComponent c, EventDescriptor e) => null;
      public System.Collections.ICollection GetCompatibleMethods(EventDescriptor e) => null;
      public EventDescriptor GetEvent(PropertyDescriptor p) => null;
      public PropertyDescriptor GetEventProperty(EventDescriptor e) => null;
      public bool ShowCode() => false;
      public bool ShowCode(int line) => false;
      public bool ShowCode(IComponent c, EventDescriptor e) => false;
    }

    // The anchor editor's selector toggles the clicked side and draws it straight; EventsTab lists events.
    [AvaloniaFact]
    public void DesignTime_AnchorEditorAndEventsTab()
    {
      var services = new Services();
      // Starting from Top, the click at (15,60) switches Left on, so the edited value is Top|Left.
      Assert.Equal(AnchorStyles.Top | AnchorStyles.Left, new AnchorEditor().EditValue(null, services, AnchorStyles.Top));
      Assert.Equal(0xFFFFFFu, services.Before[15, 60] & 0xFFFFFF);   // unset side: an S-curve passes above
      Assert.NotEqual(0xFFFFFFu, services.After[15, 60] & 0xFFFFFF); // set side: a straight line

      // The names come from GetEventProperties above, one per TrackBar event, including inherited
      // ones such as Paint.
      var names = new EventsTab(services).GetProperties(new TrackBar(), null).Cast<PropertyDescriptor>().Select(p => p.Name);
      Assert.Contains("ValueChanged", names);
      Assert.Contains("Paint", names);
      Assert.NotNull(new EventsTab(services).Bitmap);
    }
  }
}
