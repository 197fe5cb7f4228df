using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Xunit;
using Drawing = System.Drawing;
using AWindow = Avalonia.Controls.Window;
using Keys = System.Windows.Forms.Keys;
using Control = System.Windows.Forms.Control;

namespace Tests
{
  public class FormsTests
  {
    class Box : Control { }

    static AWindow Show(Form form)
    {
      form.Show();
      Dispatcher.UIThread.RunJobs();
      return (AWindow)form.control;
    }

    // the frame's pixel as 0xRRGGBB
    static int Rgb(Avalonia.Media.Imaging.WriteableBitmap bmp, int x, int y)
    {
      using var fb = bmp.Lock();
      int v = System.Runtime.InteropServices.Marshal.ReadInt32(fb.Address, y * fb.RowBytes + x * 4);
      return fb.Format == Avalonia.Platform.PixelFormat.Rgba8888 ? (v & 0xFF) << 16 | v & 0xFF00 | (v >> 16) & 0xFF : v & 0xFFFFFF;
    }

    // L11: a painted control in a form is drawn at its pixel bounds through the drawing library.
    [AvaloniaFact]
    public void Control_PaintsThroughGraphicsAtItsBounds()
    {
      var form = new Form { Size = new Drawing.Size(200, 150), BackColor = Drawing.Color.White };
      var box = new Box { Bounds = new Drawing.Rectangle(20, 30, 100, 60), BackColor = Drawing.Color.Yellow };
      box.Paint += (s, e) => e.Graphics.FillRectangle(Drawing.Brushes.Black, new Drawing.Rectangle(10, 10, 30, 20));
      form.Controls.Add(box);
      var frame = Show(form).CaptureRenderedFrame();
      frame.Save("/tmp/l11.png");
      Assert.Equal(0xFFFFFF, Rgb(frame, 10, 10));   // form background
      Assert.Equal(0xFFFF00, Rgb(frame, 25, 35));   // control background
      Assert.Equal(0x000000, Rgb(frame, 35, 45));   // painted rectangle at (20+10, 30+10)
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
      form.Controls.AddRange(new Control[] { fill, top, right, stretch });
      Show(form);
      Assert.Equal(new Drawing.Rectangle(0, 0, 300, 40), top.Bounds);
      Assert.Equal(new Drawing.Rectangle(0, 40, 300, 160), fill.Bounds);

      form.Size = new Drawing.Size(400, 250);
      Dispatcher.UIThread.RunJobs();
      Assert.Equal(new Drawing.Rectangle(0, 40, 400, 210), fill.Bounds);
      Assert.Equal(new Drawing.Rectangle(350, 60, 40, 30), right.Bounds);
      Assert.Equal(new Drawing.Rectangle(10, 110, 200, 30), stretch.Bounds);
      form.Hide();
    }

    // Message boxes and the clipboard reach the app's windows through the desktop lifetime, which
    // the headless session does not make (and no longer lets be set), so it is put in place here.
    static AWindow MainWindow()
    {
      var app = Avalonia.Application.Current;
      var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
      if (app.ApplicationLifetime is not ClassicDesktopStyleApplicationLifetime desktop)
      {
        desktop = new ClassicDesktopStyleApplicationLifetime { ShutdownMode = ShutdownMode.OnExplicitShutdown };
        typeof(Avalonia.Application).GetField("_applicationLifetime", flags).SetValue(app, desktop);
        desktop.GetType().GetMethod("SubscribeGlobalEvents", flags).Invoke(desktop, null);
      }
      desktop.MainWindow ??= new AWindow();
      desktop.MainWindow.Show();
      return desktop.MainWindow;
    }

    // L10: the message box shows what it is asked and returns the button pressed; Escape gives Cancel.
    [AvaloniaFact]
    public void MessageBox_ReturnsPressedButton()
    {
      var main = MainWindow();
      CustomControls.MessageWindow box = null;
      Dispatcher.UIThread.Post(() =>
      {
        box = main.OwnedWindows.OfType<CustomControls.MessageWindow>().Single();
        box.FindControl<Avalonia.Controls.Button>("btnNo").RaiseEvent(new RoutedEventArgs(Avalonia.Controls.Button.ClickEvent));
      });
      Assert.Equal(DialogResult.No, MessageBox.Show("Save changes?", "Editor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
      Assert.Equal("Editor", box.Title);
      Assert.Equal("Save changes?", box.FindControl<Avalonia.Controls.TextBlock>("txtText").Text);
      Assert.True(box.FindControl<Avalonia.Controls.Image>("imgQuestion").IsVisible);
      Assert.False(box.FindControl<Avalonia.Controls.Button>("btnOk").IsVisible);

      Dispatcher.UIThread.Post(() => main.OwnedWindows[0].KeyPress(Key.Escape, RawInputModifiers.None));
      Assert.Equal(DialogResult.Cancel, MessageBox.Show("Done", "Editor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
    }
  }
}
