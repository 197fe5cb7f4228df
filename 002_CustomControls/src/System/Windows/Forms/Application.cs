/*
 * Static helpers that map a WinForms-style API onto the running Avalonia application, so every
 * member needs Avalonia.Application.Current to exist first. CurrentWindow picks a visible window
 * from the classic desktop lifetime, and DoEvents pumps pending dispatcher work on the UI thread.
 * InitThemeColors and InitControls append either the given theme or a default one to the
 * application's resources and styles. Resources merged this way become visible to GetResource,
 * which looks a key up and casts the result.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Platform;
using Avalonia.Styling;
using Avalonia.Threading;
using System.Threading;
using FastReport.Forms.Avalonia;

namespace System.Windows.Forms
{
    public static class Application
    {
        #region Properties
        internal static Avalonia.Controls.Window CurrentWindow
        {
            get
            {
                if (Avalonia.Application.Current.ApplicationLifetime is ClassicDesktopStyleApplicationLifetime desktop)
                {
                    // Scans from the end of the Windows list, so the visible window latest in that
                    // list wins over earlier ones, such as the main window.
                    for (int i = desktop.Windows.Count - 1; i >= 0; i--)
                    {
                        var window = desktop.Windows[i];
                        if (window.IsVisible)
                            return window;
                    }
                }
                // Reached when no window is visible or the lifetime is not a classic desktop one.
                return null;
            }
        }
        #endregion Properties

        #region Methods
        public static void DoEvents()
        {
            if (OperatingSystem.IsMacOS())
            {
                // Fix strange idle events behavior
                // MacOS calls mainloop only when event is called
                using CancellationTokenSource tokenSource = new CancellationTokenSource();
                // The one-shot timer cancels the token after 10 ms, which ends the nested MainLoop
                // and lets DoEvents return.
                DispatcherTimer.RunOnce(() =>
                {
                    tokenSource.Cancel();
                },
                TimeSpan.FromMilliseconds(10));
                Dispatcher.UIThread.MainLoop(tokenSource.Token);
            }
            else
                Dispatcher.UIThread.Invoke(() => { }, DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Init application pallet colors with default Theme if it was not set.
        /// </summary>
        /// <param name="dictionary"></param>
        public static void InitThemeColors(ResourceDictionary dictionary = null)
        {
            dictionary ??= new DefaultThemeColors();
            // Each call appends, so calling twice merges two dictionaries.
            Avalonia.Application.Current.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// Init application controls style with default Theme if it was not set.
        /// </summary>
        public static void InitControls(Styles style = null)
        {
            style ??= new DefaultThemeControls();
            Avalonia.Application.Current.Styles.Add(style);
        }

        internal static T GetResource<T>(string name)
        {
            // The found flag is ignored, so a missing key leaves result null; that gives null for
            // a reference T, while the unboxing cast throws for a value type T.
            Avalonia.Application.Current.TryGetResource(name, out var result);
            return (T)result;
        }
        #endregion Methods
    }
}
