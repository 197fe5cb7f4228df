/*
 * Hosts a report demo window in which picking a report in a tree loads and previews it. The
 * constructor sets global report, compiler, map and font settings, binds the window to a report
 * list read from reports.xml, and hooks window closing. A selection schedules RunReport, which
 * releases the previous report, loads the file, registers sample data, shows its description and
 * prepares it asynchronously into previewControl. All steps share the single report field, which
 * DisposeReport clears before each replacement and on close.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using FastReport;
using FastReport.Map;
using FastReport.Table;
using FastReport.Utils;
using FastReport.Preview;
using Avalonia.Threading;

namespace AvaloniaDemo
{
    public partial class DemoWindow : Window
    {
        /// <summary>
        /// Holds at most one live report; it is replaced in RunReport and released by
        /// DisposeReport.
        /// </summary>
        private Report report;
        /// <summary>
        /// Handle to the scheduled one-shot load, kept so that a newer selection can cancel it
        /// before it fires.
        /// </summary>
        private IDisposable pendingLoad;

        public string Version => Config.Version;

        public DemoWindow()
        {
            InitializeComponent(true);

            Config.DesignerSettings.EmbeddedPreview = true;
            Config.ReportSettings.ShowPerformance = true;
            Config.ReportSettings.StartProgress += (s, e) => { };
            // Progress messages from report preparation are shown as status text in the preview
            // control.
            Config.ReportSettings.Progress += (s, e) => previewControl.ShowStatus(e.Message);
            Config.ReportSettings.FinishProgress += (s, e) => { };
            Config.CompilerWarmup();
            Config.CompilerSettings.ReflectionEmitCompiler = true;
            MapObject.ShapefileFolder = Folders.MapsFolder;
            FontManager.AddSubstituteFont("Arial", "Liberation Sans", "Helvetica Neue");
            FontManager.AddSubstituteFont("Segoe UI", "Liberation Sans", "Helvetica Neue");

            FontManager.AddFallbackFont("Noto Sans CJK JP");
            FontManager.AddFallbackFont("Noto Sans CJK KR");
            FontManager.AddFallbackFont("Noto Sans CJK SC");
            FontManager.AddFallbackFont("Noto Sans CJK TC");
            FontManager.AddFallbackFont("DejaVu Sans");
            // The window font follows the drawing default font.
            FontFamily = DrawUtils.DefaultFont.Name;

            DataContext = new DemoReports(Path.Combine(Folders.ReportsFolder, "reports.xml"));
            Closing += (s, e) =>
            {
                // While a report prepares asynchronously, the close only requests an abort and is
                // cancelled, so the window stays open until the user closes it again.
                if (previewControl.IsAsyncReportRunning)
                {
                    previewControl.Report.Abort();
                    e.Cancel = true;
                }
                else
                {
                    DisposeReport();
                }
            };
        }


        private void reportsTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selections are ignored during an asynchronous run, so the running report is never
            // disposed or replaced mid-run.
            if (previewControl.IsAsyncReportRunning)
                return;
            if (reportsTree.SelectedItem is ReportItem r)
            {
                // Loads once, 50 ms later on the dispatcher, after this handler returns; a newer
                // selection within those 50 ms replaces the pending load.
                pendingLoad?.Dispose();
                pendingLoad = DispatcherTimer.RunOnce(async () =>
                {
                   await RunReport(Path.Combine(Folders.ReportsFolder, r.FileName));
                }, TimeSpan.FromMilliseconds(50), default);
            }
        }
        
        private async Task RunReport(string fileName)
        {
            // Releases the previous report before the field is overwritten, so switching reports
            // leaves no undisposed report behind.
            DisposeReport();
            report = new Report();
            report.Load(fileName);
            SampleData.RegisterData(report);
            description.SetDescription(report.ReportInfo.Description);
            // While this runs, IsAsyncReportRunning blocks new selections and turns window closing
            // into an abort request.
            await report.PrepareAsync(previewControl);
        }

        void DisposeReport()
        {
            report?.Dispose();
            report = null;
        }
    }
}
