/*
 * Tree node for one demo report, holding its file, display name and optional tags; TagsIsSet is
 * false for null or empty tags.
 */
using System;

namespace AvaloniaDemo;

public class ReportItem : TreeItem
{
    public string FileName { get; set; }
    public string DisplayName { get; set; }
    public string Tags { get; set; }
    
    public bool TagsIsSet => !String.IsNullOrEmpty(Tags);

    public ReportItem(DemoReports owner) : base(owner)
    {
    }
}
