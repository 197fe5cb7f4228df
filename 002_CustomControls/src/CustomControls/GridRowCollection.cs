/*
 * Holds a grid's rows and, when the grid allows adding rows and the collection is writable, keeps
 * one placeholder row at the end, created through the AddingNew event. Each collection change
 * notification re-adds the placeholder before passing the notification on. When the placeholder
 * reports its own property or collection change, it becomes a real row, is written to the data
 * source if there is one, and is reported to the grid. The _updating flag silences notifications
 * during the class's own Add and RemoveAt calls.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace CustomControls
{
    /// <summary>
    /// A row collection that has a placeholder item to ability add rows using grid interface.
    /// </summary>
    public class GridRowCollection : CollectionView
    {
        private readonly GridView _grid;
        private bool _updating;
        private object _placeholder;

        /// <summary>
        /// Occurs before a row will be added.
        /// </summary>
        public event AddingNewEventHandler AddingNew;

        internal bool IsPlaceholder(int index)
        {
            // The comparison is by reference, so only the current placeholder object matches.
            return index >= 0 && index < Count && this[index] == _placeholder;
        }

        private object NewRow()
        {
            object newRow = null;
            if (AddingNew != null)
            {
                var args = new AddingNewEventArgs();
                AddingNew(this, args);
                newRow = args.NewObject;
            }
            // Null when no handler is attached or the handler leaves NewObject unset; callers then
            // add nothing.
            return newRow;
        }

        private void AddPlaceholder()
        {
            // Skipped when the last item is already a placeholder, so repeated notifications never
            // stack placeholders.
            if (_grid.AllowUserToAddRows && !IsReadOnly && (Count == 0 || !IsPlaceholder(Count - 1)))
            {
                _placeholder = NewRow();
                if (_placeholder != null)
                {
                    if (_placeholder is INotifyPropertyChanged inpc)
                        inpc.PropertyChanged += Placeholder_Changed;
                    if (_placeholder is INotifyCollectionChanged incc)
                        incc.CollectionChanged += Placeholder_Changed;
                    // Without this flag, the notification raised by Add would re-enter
                    // AddPlaceholder.
                    _updating = true;
                    Add(_placeholder);
                    _updating = false;
                }
            }
        }

        private void Placeholder_Changed(object sender, EventArgs e)
        {
            // Unsubscribing first means later edits to the now-real row do not run this again.
            if (_placeholder is INotifyPropertyChanged inpc)
                inpc.PropertyChanged -= Placeholder_Changed;
            if (_placeholder is INotifyCollectionChanged incc)
                incc.CollectionChanged -= Placeholder_Changed;
            if (DataSource != null)
            {
                _updating = true;
                // With 3 rows plus the placeholder, Count 4 drops to 3, and the row is added to
                // the data source at index 3.
                RemoveAt(Count - 1);
                _updating = false;
                UpdateDataSource(NotifyCollectionChangedAction.Add, _placeholder, Count);
            }
            _grid.DoUserAddedRow(_placeholder);
            _placeholder = null;
            RaiseCollectionChanged();
        }

        /// <inheritdoc />
        protected override void InsertItem(int index, object item)
        {
            // Appends go before the placeholder: with 2 rows plus the placeholder, Count is 3, so
            // index 3 becomes 2.
            if (Count > 0 && index == Count && IsPlaceholder(index - 1))
                index--;
            base.InsertItem(index, item);
        }

        /// <inheritdoc />
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_updating)
                return;
            AddPlaceholder();
            base.OnCollectionChanged(e);
        }

        internal void UserAdd(int index)
        {
            object newRow = NewRow();
            if (newRow == null)
                return;
            if (DataSource != null)
                UpdateDataSource(NotifyCollectionChangedAction.Add, newRow, index);
            else
                Insert(index, newRow);
            _grid.DoUserAddedRow(newRow);
        }

        internal void UserRemove(int index)
        {
            // The placeholder row cannot be deleted by the user.
            if (IsPlaceholder(index))
                return;
            object row = this[index];
            if (DataSource != null)
                UpdateDataSource(NotifyCollectionChangedAction.Remove, row, index);
            else
                RemoveAt(index);
            _grid.DoUserDeletedRow(row);
        }

        internal GridRowCollection(GridView grid)
        {
            _grid = grid;
        }
    }
}
