using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AvaloniaDemo;

public class CategoryItem : TreeItem
{
    public string Category { get; set; }

    /// <summary>
    /// The reports that pass the owner's filter; AllReports holds every report of the category.
    /// </summary>
    public ObservableCollection<ReportItem> Reports { get; } = new ObservableCollection<ReportItem>();

    internal List<ReportItem> AllReports { get; } = new List<ReportItem>();

    public CategoryItem(DemoReports owner) : base(owner)
    {
    }
}
