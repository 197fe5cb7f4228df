/*
 * A list view row whose group and selection raise property-change notifications, each only when
 * its value actually changes.
 */
namespace System.Windows.Forms
{
    /// <summary>
    /// A row of CustomControls.ListViewSpecialized.
    /// </summary>
    public class ListViewItem : EditableTextItem
    {
        private ListViewGroup _group;
        private bool _isSelected;

        public ListViewGroup Group
        {
            get => _group;
            set => RaiseAndSetIfChanged(ref _group, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => RaiseAndSetIfChanged(ref _isSelected, value);
        }

        public override string ToString() => Text;

        public ListViewItem()
        {
        }

        public ListViewItem(string text, ListViewGroup group = null)
        {
            Text = text;
            // The field is set directly, so construction raises no Group change, while Text still
            // goes through its notifying setter.
            _group = group;
        }
    }
}
