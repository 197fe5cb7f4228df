namespace System.Windows.Forms
{
    /// <summary>
    /// The text of a list or tree item and its in-place edit: setting IsEditing to true keeps the
    /// text, so EndEdit(cancel: true) can put it back.
    /// </summary>
    public abstract class EditableTextItem : INotifyPropertyChangedImpl
    {
        private string _text;
        private string _textBeforeEdit;
        private bool _isEditing;

        public string Text
        {
            get => _text;
            set => RaiseAndSetIfChanged(ref _text, value);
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
    }
}
