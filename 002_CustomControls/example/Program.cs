/*
 * Entry point and application class of the example. Main starts App with the classic desktop
 * lifetime; App adds the Fluent theme before the library's colours and control themes, then opens
 * ExampleWindow as the main window.
 */
using System;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;

namespace CustomControlsExample
{
    internal static class Program
    {
        [STAThread]
        public static void Main(string[] args) =>
            AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
    }

    public class App : Application
    {
        public override void Initialize()
        {
            Styles.Add(new FluentTheme());
            // the library's colours and control themes
            System.Windows.Forms.Application.InitThemeColors();
            System.Windows.Forms.Application.InitControls();
        }

        public override void OnFrameworkInitializationCompleted()
        {
            // Only a classic desktop lifetime gets a window; any other lifetime starts without
            // one.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
                desktop.MainWindow = new ExampleWindow();
            base.OnFrameworkInitializationCompleted();
        }
    }
}
