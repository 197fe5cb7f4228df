using Avalonia.Threading;

namespace System.Windows.Forms
{
  /// <summary>Raises Tick on the UI thread every Interval milliseconds while started.</summary>
  public class Timer : ComponentModel.Component
  {
    private readonly DispatcherTimer timer = new DispatcherTimer();

    public Timer()
    {
      Interval = 100;
      timer.Tick += (s, e) => Tick?.Invoke(this, e);
    }

    public int Interval { get => (int)timer.Interval.TotalMilliseconds; set => timer.Interval = TimeSpan.FromMilliseconds(value); }

    public event EventHandler Tick;

    public void Start() => timer.Start();

    public void Stop() => timer.Stop();

    protected override void Dispose(bool disposing)
    {
      timer.Stop();
      base.Dispose(disposing);
    }
  }

  public static class SystemInformation
  {
    /// <summary>Time in milliseconds the pointer must rest before a hover counts.</summary>
    public static int MouseHoverTime => 400;
  }

  internal static class NativeMethods
  {
    /// <summary>Turns the window's minimize and maximize boxes on or off; the icon cannot be removed here.</summary>
    public static void RemoveWindowItems(Avalonia.Controls.Window window, bool minimizeBox, bool maximizeBox, bool showIcon)
    {
      window.CanMinimize = minimizeBox;
      window.CanMaximize = maximizeBox;
    }
  }
}
