// Stand-in for the report engine's settings and utility classes (see README): only the members the demo calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Media;

namespace FastReport.Utils
{
    public enum UIStyle { Office2007Blue, VisualStudio2005 }

    public class ProgressEventArgs : EventArgs
    {
        public string Message { get; }

        public ProgressEventArgs(string message)
        {
            Message = message;
        }
    }

    public class ReportSettings
    {
        public bool ShowPerformance { get; set; }
        public event EventHandler StartProgress;
        public event EventHandler<ProgressEventArgs> Progress;
        public event EventHandler FinishProgress;

        internal void OnStartProgress(object sender) => StartProgress?.Invoke(sender, EventArgs.Empty);
        internal void OnProgress(object sender, string message) => Progress?.Invoke(sender, new ProgressEventArgs(message));
        internal void OnFinishProgress(object sender) => FinishProgress?.Invoke(sender, EventArgs.Empty);
    }

    public class DesignerSettings
    {
        public bool EmbeddedPreview { get; set; }
    }

    public class CompilerSettings
    {
        public bool ReflectionEmitCompiler { get; set; }
    }

    public static class Config
    {
        public static string Version => typeof(Config).Assembly.GetName().Version.ToString(3);
        public static string ApplicationFolder => AppContext.BaseDirectory;
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
        public static DesignerSettings DesignerSettings { get; } = new DesignerSettings();
        public static CompilerSettings CompilerSettings { get; } = new CompilerSettings();

        // The stand-in compiles no report scripts, so there is nothing to warm up.
        public static void CompilerWarmup()
        {
        }
    }

    public static class Res
    {
        public static string LocaleFolder { get; set; } = "";
    }

    public static class DrawUtils
    {
        /// <summary>The report's default font, through the substitutes given to FontManager.</summary>
        public static FontFamily DefaultFont => new FontFamily(FontManager.GetFontName("Arial"));
    }
}

namespace FastReport
{
    public static class FontManager
    {
        static readonly Dictionary<string, string[]> substitutes = new Dictionary<string, string[]>();
        static readonly List<string> fallbacks = new List<string>();

        public static void AddSubstituteFont(string name, params string[] substitutes)
        {
            FontManager.substitutes[name] = substitutes;
        }

        public static void AddFallbackFont(string name)
        {
            fallbacks.Add(name);
        }

        /// <summary>The name itself when installed, else its first installed substitute, else the first installed fallback.</summary>
        internal static string GetFontName(string name)
        {
            var installed = Avalonia.Media.FontManager.Current.SystemFonts.Select(f => f.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
            var candidates = new[] { name }.Concat(substitutes.TryGetValue(name, out var s) ? s : Array.Empty<string>()).Concat(fallbacks);
            return candidates.FirstOrDefault(installed.Contains) ?? name;
        }
    }
}

namespace FastReport.Map
{
    public class MapObject
    {
        public static string ShapefileFolder { get; set; }
    }
}
