global using static Tests.TestHelpers;
using System;
using System.Threading;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Threading;
using Xunit;

namespace Tests
{
    // What the test classes share.
    internal static class TestHelpers
    {
        public class Row
        {
            public string Name { get; set; }
            public bool Done { get; set; }
        }

        internal static T Open<T>(T window) where T : Window
        {
            window.Show();
            return window;
        }

        // A window of the given size showing the content, on white unless told otherwise.
        internal static Window Show(Control content, double width = 300, double height = 200, bool white = true)
        {
            var window = new Window { Width = width, Height = height, Content = content };
            if (white)
                window.Background = Brushes.White;
            return Open(window);
        }

        internal static StackPanel Stack(params Control[] controls)
        {
            var panel = new StackPanel { Spacing = 4 };
            panel.Children.AddRange(controls);
            return panel;
        }

        // Draws the top level once, so its templates and layout are in place.
        internal static T Render<T>(T top) where T : TopLevel
        {
            top.CaptureRenderedFrame()?.Dispose();
            return top;
        }

        internal static void Click(TopLevel top, Point p)
        {
            top.MouseDown(p, MouseButton.Left);
            top.MouseUp(p, MouseButton.Left);
        }

        // Runs the UI thread's loop, timers included, until done or five seconds pass.
        internal static void Pump(Func<bool> done)
        {
            var stop = new CancellationTokenSource(5000);
            DispatcherTimer.Run(() => { if (done()) stop.Cancel(); return !done(); }, TimeSpan.FromMilliseconds(10));
            Dispatcher.UIThread.MainLoop(stop.Token);
            Assert.True(done());
        }

        // Message boxes and the clipboard reach the app's windows through the desktop lifetime, which
        // the headless session does not make (and no longer lets be set), so it is put in place here.
        internal static Window MainWindow()
        {
            var app = Application.Current;
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            if (app.ApplicationLifetime is not ClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop = new ClassicDesktopStyleApplicationLifetime { ShutdownMode = ShutdownMode.OnExplicitShutdown };
                typeof(Application).GetField("_applicationLifetime", flags).SetValue(app, desktop);
                desktop.GetType().GetMethod("SubscribeGlobalEvents", flags).Invoke(desktop, null);
            }
            desktop.MainWindow ??= new Window();
            desktop.MainWindow.Show();
            return desktop.MainWindow;
        }

        // A top level's frame as rendered now, as 0xAARRGGBB pixels whatever the platform's format; reads stay inside it.
        internal sealed class Shot
        {
            readonly int[] data;
            readonly int width, height;
            readonly TopLevel top;

            public Shot(TopLevel top)
            {
                this.top = top;
                using var frame = top.CaptureRenderedFrame();
                (width, height) = (frame.PixelSize.Width, frame.PixelSize.Height);
                data = new int[width * height];
                using var bgra = new WriteableBitmap(frame.PixelSize, frame.Dpi, PixelFormat.Bgra8888, AlphaFormat.Premul);
                using var fb = bgra.Lock();
                frame.CopyPixels(fb, AlphaFormat.Premul);
                for (int y = 0; y < height; y++)
                    System.Runtime.InteropServices.Marshal.Copy(fb.Address + y * fb.RowBytes, data, y * width, width);
            }

            public uint this[int x, int y] => (uint)x < width && (uint)y < height ? (uint)data[y * width + x]
                : throw new ArgumentOutOfRangeException(nameof(x), $"({x}, {y}) is outside the {width}x{height} frame");

            // The pixel at (x, y) of a visual.
            public uint this[Visual v, double x, double y]
            {
                get
                {
                    var p = v.TranslatePoint(new Point(x, y), top).Value;
                    return this[(int)p.X, (int)p.Y];
                }
            }

            // Whether any pixel of the visual (its part inside the frame) differs from the white background.
            public bool HasInk(Visual v)
            {
                var r = new Rect(v.Bounds.Size).TransformToAABB(v.TransformToVisual(top).Value).Intersect(new Rect(0, 0, width, height));
                for (int y = (int)r.Top; y < (int)r.Bottom; y++)
                    for (int x = (int)r.Left; x < (int)r.Right; x++)
                        if (this[x, y] != 0xFFFFFFFF)
                            return true;
                return false;
            }
        }
    }
}
