// Stand-in for the report engine's preview control (see README): shows the prepared pages as text and a status line.
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using FastReport.Utils;

namespace FastReport.Preview
{
    public enum PreviewButtons { None, All }

    public class AvaloniaPreviewControl : UserControl
    {
        readonly StackPanel pages = new StackPanel { Spacing = 10, Margin = new Thickness(10) };
        readonly TextBlock status = new TextBlock { Margin = new Thickness(4, 2) };

        public Report Report { get; internal set; }
        public bool IsAsyncReportRunning { get; internal set; }
        public UIStyle UIStyle { get; set; }
        public PreviewButtons Buttons { get; set; }
        public bool UseBackColor { get; set; }
        public Color BackColor { get; set; }
        public Color ActivePageBorderColor { get; set; }

        public AvaloniaPreviewControl()
        {
            var panel = new DockPanel();
            DockPanel.SetDock(status, Dock.Bottom);
            panel.Children.Add(status);
            panel.Children.Add(new ScrollViewer { Content = pages });
            Content = panel;
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            if (UseBackColor)
                Background = new SolidColorBrush(BackColor);
        }

        public void ShowStatus(string message)
        {
            status.Text = message;
        }

        internal void Clear()
        {
            pages.Children.Clear();
        }

        internal void AddPage(IEnumerable<string> lines)
        {
            var text = new StackPanel { Margin = new Thickness(20) };
            foreach (var line in lines)
                text.Children.Add(new TextBlock { Text = line, Foreground = Brushes.Black, TextWrapping = TextWrapping.Wrap });
            pages.Children.Add(new Border
            {
                Background = Brushes.White,
                BorderThickness = new Thickness(1),
                // the first page is the active one
                BorderBrush = new SolidColorBrush(pages.Children.Count == 0 ? ActivePageBorderColor : Colors.Gray),
                Width = 595,
                MinHeight = 842,
                HorizontalAlignment = HorizontalAlignment.Center,
                Child = text
            });
        }
    }
}
