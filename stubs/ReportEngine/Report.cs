// Stand-in for the report engine (see README): reads a report file's description, pages and the text of its
// objects, keeps the data it is given, and prepares its pages into the preview control.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Avalonia.Threading;
using FastReport.Preview;
using FastReport.Table;
using FastReport.Utils;

namespace FastReport
{
    public class ReportInfo
    {
        public string Description { get; set; }
    }

    public class ReportComponent
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
    }

    public class TextObject : ReportComponent
    {
    }

    public class ReportPage
    {
        public string Name { get; set; }
        public List<ReportComponent> Objects { get; } = new List<ReportComponent>();
    }

    public class Report : IDisposable
    {
        readonly List<ReportPage> pages = new List<ReportPage>();
        readonly List<DataTable> data = new List<DataTable>();
        bool aborted;

        public ReportInfo ReportInfo { get; } = new ReportInfo();

        /// <summary>Reads a report file: Report/ReportInfo@Description, and ReportPage elements holding
        /// TextObject@Text and TableObject/TableRow/TableCell@Text.</summary>
        public void Load(string fileName)
        {
            var root = XDocument.Load(fileName).Root;
            ReportInfo.Description = (string)root.Element("ReportInfo")?.Attribute("Description");
            pages.Clear();
            foreach (var p in root.Elements("ReportPage"))
            {
                var page = new ReportPage { Name = (string)p.Attribute("Name") };
                foreach (var o in p.Elements())
                {
                    if (o.Name == "TextObject")
                        page.Objects.Add(new TextObject { Name = (string)o.Attribute("Name"), Text = (string)o.Attribute("Text") });
                    else if (o.Name == "TableObject")
                        page.Objects.Add(new TableObject(o.Elements("TableRow").Select(r => r.Elements("TableCell").Select(c => (string)c.Attribute("Text")).ToArray()))
                        { Name = (string)o.Attribute("Name") });
                }
                pages.Add(page);
            }
        }

        public void RegisterData(DataSet data, string name)
        {
            foreach (DataTable table in data.Tables)
            {
                table.TableName = name + "." + table.TableName;
                this.data.Add(table);
            }
        }

        /// <summary>Prepares the pages into the preview, one page at a time, telling its
        /// progress through Config.ReportSettings; returns false when aborted.</summary>
        public async Task<bool> PrepareAsync(AvaloniaPreviewControl preview)
        {
            aborted = false;
            preview.Report = this;
            preview.Clear();
            preview.IsAsyncReportRunning = true;
            Config.ReportSettings.OnStartProgress(this);
            try
            {
                for (int i = 0; i < pages.Count && !aborted; i++)
                {
                    Config.ReportSettings.OnProgress(this, $"Preparing page {i + 1} of {pages.Count}");
                    // hands control back before each page, below input, so the window's input (a close
                    // that aborts, clicks, keys) is handled while this prepares
                    await Dispatcher.UIThread.InvokeAsync(() => { }, DispatcherPriority.Background);
                    if (!aborted)
                        preview.AddPage(pages[i].Objects.Select(o => o.Text).Concat(data.Select(t => $"{t.TableName}: {t.Rows.Count} rows")));
                }
            }
            finally
            {
                preview.IsAsyncReportRunning = false;
                Config.ReportSettings.OnFinishProgress(this);
            }
            Config.ReportSettings.OnProgress(this, aborted ? "Aborted" : $"Prepared {pages.Count} page(s)");
            return !aborted;
        }

        public void Abort()
        {
            aborted = true;
        }

        public void Dispose()
        {
            pages.Clear();
            data.Clear();
        }
    }
}

namespace FastReport.Table
{
    public class TableObject : ReportComponent
    {
        readonly string[][] rows;

        public TableObject(IEnumerable<string[]> rows)
        {
            this.rows = rows.ToArray();
        }

        /// <summary>The cells, a row a line.</summary>
        public override string Text
        {
            get => string.Join("\n", rows.Select(r => string.Join("  |  ", r)));
            set { }
        }
    }
}
