namespace System.Windows.Forms
{
    /// <summary>
    /// A row of CustomControls.ListViewSpecialized. Setting IsEditing to true keeps the text, so
    /// EndEdit(cancel: true) can put it back.
    /// </summary>
    public class ListViewItem : INotifyPropertyChangedImpl
    {
        private string _text;
        private string _textBeforeEdit;
        private ListViewGroup _group;
        private bool _isSelected;
        private bool _isEditing;

        public string Text
        {
            get => _text;
            set => RaiseAndSetIfChanged(ref _text, value);
        }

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

        public bool IsEditing
        {
            get => _isEditing;
            set
            {
                if (value && !_isEditing)
                    _textBeforeEdit = _text;
                RaiseAndSetIfChanged(ref _isEditing, value);
            }
        }

        public void EndEdit(bool cancel)
        {
            if (!_isEditing)
                return;
            if (cancel)
                Text = _textBeforeEdit;
            IsEditing = false;
        }

        public override string ToString() => Text;

        public ListViewItem()
        {
        }

        public ListViewItem(string text, ListViewGroup group = null)
        {
            _text = text;
            _group = group;
        }
    }
}
