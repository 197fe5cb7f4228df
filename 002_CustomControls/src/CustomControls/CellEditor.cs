using Avalonia;
using Avalonia.Controls;

namespace CustomControls
{
    /// <summary>
    /// Base class for grid cell editors.
    /// </summary>
    public class CellEditor : StyledElement
    {
        /// <summary>
        /// Bound two-way to the column's data property once a container is assigned.
        /// </summary>
        public static readonly StyledProperty<object?> ValueProperty =
                AvaloniaProperty.Register<CellEditor, object?>(nameof(Value));

        private CellContainer _cellContainer;
        private object? _saveValue;
        private Control? _saveChild;

        protected object? Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        protected GridView Grid => _cellContainer.Grid;

        protected GridColumn Column => _cellContainer.Column;

        internal CellContainer CellContainer
        {
            get { return _cellContainer; }
            set
            {
                // Copies the container's DataContext and binds Value two-way to the column's
                // property, so writing Value writes the data source. This must be set before
                // BeginEdit.
                _cellContainer = value;
                DataContext = _cellContainer.DataContext;
                this[!ValueProperty] = new Avalonia.Data.Binding(Column.DataPropertyName, Avalonia.Data.BindingMode.TwoWay);
            }
        }

        public virtual void BeginEdit(string typedText)
        {
            // Snapshot taken for cancelling and for restoring content that a derived editor may
            // replace.
            _saveValue = Value;
            _saveChild = _cellContainer.Child;
        }

        public virtual void EndEdit(bool cancel)
        {
            // Cancelling writes the saved value back through the binding, made again first: the
            // editor's control writes the row itself, and a row without change notification would
            // leave Value equal to the saved value, so nothing would be written. The original
            // child is restored in either case.
            if (cancel)
            {
                CellContainer = _cellContainer;
                Value = _saveValue;
            }

            _cellContainer.Child = _saveChild;
        }
    }
}
