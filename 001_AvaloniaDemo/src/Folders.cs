/*
 * Locates the demo's reports folder and the FastReport localization folder once, in the static
 * constructor, before any path property is read. FindReportsFolder climbs from the application
 * folder looking for a Reports.New directory holding reports.xml, first directly and then under
 * Demos. DataFolder and MapsFolder are derived from that result. SetupLocalizationFolder then
 * points Res.LocaleFolder at a nearby folder containing .frl files.
 */
using System;
using System.IO;

namespace AvaloniaDemo;

internal static class Folders
{
    static string reportsFolder;

    public static string ReportsFolder => reportsFolder;

    public static string DataFolder
    {
        // Sibling of Reports.New, and the path is not normalized: /app/Demos/Reports.New gives
        // /app/Demos/Reports.New/../Reports.
        get { return Path.Combine(ReportsFolder, "..", "Reports"); }
    }

    public static string MapsFolder
    {
        get { return Path.Combine(ReportsFolder, "..", "Maps"); }
    }

    /// <summary>
    /// Runs on first use of the class, so a failed search surfaces as a TypeInitializationException
    /// on any member access.
    /// </summary>
    static Folders()
    {
        FindReportsFolder();
        SetupLocalizationFolder();
    }

    static void FindReportsFolder()
    {
        reportsFolder = "";
        
        // search upwards from the application folder
        var folder = FastReport.Utils.Config.ApplicationFolder;
        // Seven passes cover the application folder plus up to six ancestors; a Reports.New
        // without reports.xml is skipped and the climb continues.
        for (var i = 0; i < 7; i++)
        {
            var locator = Path.Combine(folder, "Reports.New");
            if (Directory.Exists(locator))
            {
                var path = Path.GetFullPath(locator);
                if (File.Exists(Path.Combine(path, "reports.xml")))
                {
                    reportsFolder = path;
                    break;
                }
            }
            folder = Path.Combine(folder, "..");
        }
        
        // Same climb for a Reports.New nested in a Demos folder, run only when the direct search
        // found nothing.
        if (reportsFolder == "")
        {
            folder = FastReport.Utils.Config.ApplicationFolder;
            for (var i = 0; i < 7; i++)
            {
                var locator = Path.Combine(folder, "Demos", "Reports.New");
                if (Directory.Exists(locator))
                {
                    var path = Path.GetFullPath(locator);
                    if (File.Exists(Path.Combine(path, "reports.xml")))
                    {
                        reportsFolder = path;
                        break;
                    }
                }
                folder = Path.Combine(folder, "..");
            }
        }

        if (reportsFolder == "")
            throw new Exception("Could not locate the Reports folder.");
    }

    static void SetupLocalizationFolder()
    {
        if (!Directory.Exists(FastReport.Utils.Res.LocaleFolder))
            FastReport.Utils.Res.LocaleFolder = FastReport.Utils.Config.ApplicationFolder;
        if (!CheckLocalizationFolder(FastReport.Utils.Res.LocaleFolder))
        {
            // localization folder is missing
            var localizationFolder = Path.Combine(FastReport.Utils.Res.LocaleFolder, "Localization");
            if (!CheckLocalizationFolder(localizationFolder))
            {
                localizationFolder = FastReport.Utils.Res.LocaleFolder;
                // The loop moves up before probing, so it checks Localization under the first to
                // sixth parents; if none qualifies, LocaleFolder keeps its current value.
                for (var i = 0; i < 6; i++)
                {
                    localizationFolder = Path.Combine(localizationFolder, "..");
                    var locator = Path.Combine(localizationFolder, "Localization");
                    if (CheckLocalizationFolder(locator))
                    {
                        FastReport.Utils.Res.LocaleFolder = locator;
                        break;
                    }
                }
            }
            else
            {
                FastReport.Utils.Res.LocaleFolder = localizationFolder;
            }
        }
    }

    static bool CheckLocalizationFolder(string path)
    {
        // An existing folder with no .frl files counts as missing.
        return Directory.Exists(path) && Directory.GetFiles(path, "*.frl").Length > 0;
    }
}
