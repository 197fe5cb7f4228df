/*
 * End-to-end headless tests of the demo window. Each test opens a DemoWindow, reaches its named
 * parts and its DemoReports data context, and acts as a user would by typing, clicking, pressing
 * keys or closing. It then checks the visible text. Report runs continue on the UI dispatcher
 * after each await, so tests wait with Pump on a condition. Progress messages reach the tests
 * through the static Config.ReportSettings.Progress event.
 */
using System;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using AvaloniaDemo;
using FastReport;
using FastReport.Utils;
using Xunit;

namespace Tests
{
    public class DemoTests
    {
        static string[] Texts(Visual root) => root.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToArray();

        [AvaloniaFact]
        public void Window_opens_with_title_and_version()
        {
            var window = Open(new DemoWindow());
            // The label and the version number are separate runs, so runs are gathered rather than
            // whole texts. Config.Version gives three parts, such as 1.2.3 for assembly version
            // 1.2.3.0.
            var runs = window.GetVisualDescendants().OfType<TextBlock>().SelectMany(t => t.Inlines ?? new InlineCollection()).OfType<Run>().Select(r => r.Text).ToList();
            Assert.Contains("Version", runs);
            Assert.Contains(Config.Version, runs);
            Assert.NotNull(window.CaptureRenderedFrame());
            // the App joins the library's theme at start
            Assert.Contains(Application.Current.Resources.MergedDictionaries, d => d is FastReport.Forms.Avalonia.DefaultThemeColors);
            Assert.Contains(Application.Current.Styles, s => s is FastReport.Forms.Avalonia.DefaultThemeControls);
        }

        [AvaloniaFact]
        public void Catalogue_fills_the_tree()
        {
            var window = Open(new DemoWindow());
            var reports = (DemoReports)window.DataContext;
            Assert.Equal(new[] { "Basic reports", "Tables" }, reports.Categories.Select(c => c.Category));
            var item = reports.Categories[1].Reports.Single();
            // The file name "Price Table.frx" shows as "Price Table", with its tags kept as one
            // string.
            Assert.Equal(("Price Table.frx", "Price Table", "table, prices"), (item.FileName, item.DisplayName, item.Tags));
            Assert.Contains("Tables", Texts(window.reportsTree));
        }

        [AvaloniaFact]
        public void Filter_box_narrows_the_tree_and_empty_text_shows_all()
        {
            var window = Open(new DemoWindow());
            var reports = (DemoReports)window.DataContext;
            var box = window.filter.GetVisualDescendants().OfType<TextBox>().Single();
            // The filter follows the box at once. The single match, Categories, does not hold
            // "GROUPING" in its display name, so matching reaches past the name.
            box.Text = "GROUPING";
            Assert.Equal("GROUPING", reports.Filter);
            Assert.Equal("Categories", reports.Categories.Single().Reports.Single().DisplayName);
            box.Text = "no such report";
            // With no match, no category stays, not even an empty one.
            Assert.Empty(reports.Categories);
            box.Text = "";
            Assert.Equal(3, reports.Categories.Sum(c => c.Reports.Count));
        }

        [AvaloniaFact]
        public void Selecting_a_report_runs_it_into_the_preview()
        {
            var window = Open(new DemoWindow());
            var messages = new System.Collections.Generic.List<string>();
            EventHandler<ProgressEventArgs> h = (s, e) => messages.Add(e.Message);
            Config.ReportSettings.Progress += h;
            var category = ((DemoReports)window.DataContext).Categories[0];
            // Expanding and rendering first makes the tree build a container for the report, which
            // the click then hits 10 pixels in from its corner.
            category.IsExpanded = true;
            Render(window);
            var first = (Control)window.reportsTree.TreeContainerFromItem(category.Reports[0]);
            Click(window, first.TranslatePoint(new Point(10, 10), window).Value);
            // The run ends with "Prepared 1 page(s)", which shows as text in the preview, so this
            // waits for the whole run.
            Pump(() => Texts(window.previewControl).Contains("Prepared 1 page(s)"));
            Assert.Contains("Preparing page 1 of 1", messages);
            Assert.Contains("Products", Texts(window.previewControl));
            // RegisterData renamed the table to its data set name, a dot and its table name, and
            // each prepared page lists every registered table with its row count.
            Assert.Contains("NorthWind.Products: 3 rows", Texts(window.previewControl));
            Assert.Equal("A plain list of the products from the sample data.", window.description.Description);

            // two selections less than 50 ms apart, as quick keyboard navigation makes: only the last one runs
            messages.Clear();
            // Down then Up returns the selection to the first report. Had the Down selection
            // started a run, a second "Preparing page 1 of 1" would be collected.
            window.KeyPress(Avalonia.Input.Key.Down, Avalonia.Input.RawInputModifiers.None);
            window.KeyPress(Avalonia.Input.Key.Up, Avalonia.Input.RawInputModifiers.None);
            Assert.Same(category.Reports[0], window.reportsTree.SelectedItem);
            Pump(() => messages.Contains("Prepared 1 page(s)") && !window.previewControl.IsAsyncReportRunning);
            // The event is static, so the handler comes off before the assert to keep it from
            // collecting messages of other tests.
            Config.ReportSettings.Progress -= h;
            Assert.Equal(new[] { "Preparing page 1 of 1", "Prepared 1 page(s)" }, messages);
        }

        [AvaloniaFact]
        public void Description_splits_link_and_hides_what_is_empty()
        {
            var window = Open(new DemoWindow());
            var d = window.description;
            // Traced: the CRLFs become \n, the text before the blank line becomes the description,
            // and the last line splits into its label "Docs: " and the link.
            d.SetDescription("First\r\nSecond\r\n\r\nDocs: https://example.com/x");
            Assert.Equal(("First\nSecond", "Docs: ", "https://example.com/x"), (d.Description, d.LinkText, d.Link));
            d.SetDescription("No link here");
            // Without a link, Link is empty and the hyperlink TextBlock is hidden.
            Assert.Equal(("No link here", ""), (d.Description, d.Link));
            window.UpdateLayout();
            Assert.False(d.GetVisualDescendants().OfType<TextBlock>().Single(t => t.Name == "hyperlink").IsEffectivelyVisible);
            var toggle = d.GetVisualDescendants().OfType<ToggleButton>().Single();
            // Unchecking the toggle hides the callout, and a null description hides the whole
            // control.
            toggle.IsChecked = false;
            Assert.False(d.GetVisualDescendants().OfType<Grid>().Single(g => g.Name == "callout").IsVisible);
            d.SetDescription(null);
            Assert.False(d.IsVisible);
        }

        [AvaloniaFact]
        public void Close_aborts_a_running_report_and_closes_otherwise()
        {
            var window = Open(new DemoWindow());
            var report = new Report();
            report.Load(Path.Combine(Folders.ReportsFolder, "Categories.frx"));
            var run = report.PrepareAsync(window.previewControl);
            // PrepareAsync sets this flag before its first await hands control back, so the run
            // counts as busy at once.
            Assert.True(window.previewControl.IsAsyncReportRunning);
            // the close comes as a user's does: from the window system, queued as input while the prepare runs
            var impl = window.PlatformImpl;
            var close = (Func<WindowCloseReason, bool>)impl.GetType().GetProperty("Closing").GetValue(impl);
            // Posted at Input priority, the close is handled while PrepareAsync waits at its first
            // Background-priority yield, before any page is added. The window must stay open and
            // the run must end with false.
            Dispatcher.UIThread.Post(() => close(WindowCloseReason.WindowClosing), DispatcherPriority.Input);
            Pump(() => run.IsCompleted);
            Assert.False(run.Result);
            Assert.True(window.IsVisible);
            Assert.Contains("Aborted", Texts(window.previewControl));
            // With no run left, the same close hides the window.
            close(WindowCloseReason.WindowClosing);
            Assert.False(window.IsVisible);
        }

        [AvaloniaFact]
        public void Folders_find_the_reports_and_the_data()
        {
            Assert.Equal("Reports.New", Path.GetFileName(Folders.ReportsFolder));
            Assert.True(File.Exists(Path.Combine(Folders.ReportsFolder, "reports.xml")));
            Assert.True(File.Exists(Path.Combine(Folders.DataFolder, "nwind.xml")));
        }
    }
}
