using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace AvaloniaDemo;

/// <summary>
/// The report catalogue read from reports.xml: Category elements (Name) holding Report elements
/// (File, Name, Tags).
/// </summary>
public class DemoReports : INotifyPropertyChanged
{
    private readonly List<CategoryItem> allCategories = new List<CategoryItem>();
    private string filter = "";

    public ObservableCollection<CategoryItem> Categories { get; } = new ObservableCollection<CategoryItem>();

    /// <summary>
    /// Shows only the reports whose display name or tags contain this text, ignoring case, and only
    /// the categories that keep a report; an empty filter shows all.
    /// </summary>
    public string Filter
    {
        get => filter;
        set
        {
            filter = value ?? "";
            ApplyFilter();
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Filter)));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public DemoReports(string fileName)
    {
        foreach (var c in XDocument.Load(fileName).Root.Elements("Category"))
        {
            var category = new CategoryItem(this) { Category = (string)c.Attribute("Name") };
            category.AllReports.AddRange(c.Elements("Report").Select(r => new ReportItem(this)
            {
                FileName = (string)r.Attribute("File"),
                DisplayName = (string)r.Attribute("Name"),
                Tags = (string)r.Attribute("Tags")
            }));
            allCategories.Add(category);
        }
        ApplyFilter();
    }

    private bool Matches(ReportItem item) =>
        (item.DisplayName ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase) ||
        (item.Tags ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase);

    private void ApplyFilter()
    {
        Categories.Clear();
        foreach (var category in allCategories)
        {
            category.Reports.Clear();
            foreach (var item in category.AllReports.Where(Matches))
                category.Reports.Add(item);
            if (category.Reports.Count > 0)
                Categories.Add(category);
        }
    }
}
