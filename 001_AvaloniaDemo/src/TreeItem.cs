/*
 * Base view-model node for the report tree. IsSelected and IsExpanded raise PropertyChanged with
 * their own names so that bound tree controls update. Each node also keeps its owning DemoReports.
 */
using System.ComponentModel;

namespace AvaloniaDemo
{
    public class TreeItem : INotifyPropertyChanged
    {
        private bool isSelected;
        private bool isExpanded;

        internal DemoReports Owner { get; }

        public bool IsSelected
        {
            // Raises the event on every set, even when the value is unchanged.
            set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsSelected")); }
            get { return isSelected; }
        }

        public virtual bool IsExpanded
        {
            set { isExpanded = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsExpanded")); }
            get { return isExpanded; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TreeItem(DemoReports owner)
        {
            Owner = owner;
        }
    }
}
