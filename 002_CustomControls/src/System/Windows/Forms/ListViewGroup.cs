namespace System.Windows.Forms
{
    /// <summary>
    /// A group header of CustomControls.ListViewSpecialized; items join it through ListViewItem.Group.
    /// </summary>
    public class ListViewGroup : INotifyPropertyChangedImpl
    {
        private string _header;

        public string Header
        {
            get => _header;
            set => RaiseAndSetIfChanged(ref _header, value);
        }

        public override string ToString() => Header;

        public ListViewGroup()
        {
        }

        public ListViewGroup(string header)
        {
            _header = header;
        }
    }
}
