using System.Data;
using System.IO;
using FastReport;

namespace AvaloniaDemo;

internal static class SampleData
{
    /// <summary>
    /// Registers the sample data (Reports/nwind.xml beside the reports folder) with the report as "NorthWind".
    /// </summary>
    public static void RegisterData(Report report)
    {
        var data = new DataSet();
        data.ReadXml(Path.Combine(Folders.DataFolder, "nwind.xml"));
        report.RegisterData(data, "NorthWind");
    }
}
