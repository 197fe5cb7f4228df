/*
 * Keeps a local observable copy of any IEnumerable data source. Assigning DataSource unhooks the
 * old source, hooks the new one if it raises collection-change events, and copies every item
 * inside a BeginUpdate/EndUpdate pair. Changes on the source are replayed onto the copy by index,
 * and Reset triggers a full recopy. UpdateDataSource sends Add and Remove changes the other way,
 * into a source that is an IList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace CustomControls
{
    public class CollectionView : ObservableCollectionEx<object>
    {
        private IEnumerable _dataSource;

        internal IEnumerable DataSource
        {
            get => _dataSource;
            set
            {
                // Assigning the same instance again does nothing, so there is no double
                // subscription and no recopy.
                if (_dataSource != value)
                {
                    UnwireDataSourceEvents(_dataSource);
                    _dataSource = value;
                    WireDataSourceEvents(_dataSource);
                    CopyItemsFromDataSource();
                }
            }
        }

        /// <summary>
        /// A null source is not read-only. An array is an IList but raises no change events, so it
        /// counts as read-only. A source that is both IList and INotifyCollectionChanged is
        /// editable.
        /// </summary>
        internal bool IsReadOnly => DataSource != null && (!(DataSource is IList) || !(DataSource is INotifyCollectionChanged));

        private void CopyItemsFromDataSource()
        {
            // Clear runs before the null check, so setting DataSource to null leaves the view
            // empty.
            Clear();
            if (DataSource == null)
                return;

            BeginUpdate();
            // The finally block makes EndUpdate run even if enumerating the source throws partway
            // through.
            try
            {
                foreach (var item in DataSource)
                    Add(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        private void WireDataSourceEvents(IEnumerable dataSource)
        {
            if (dataSource is INotifyCollectionChanged changed)
                changed.CollectionChanged += DataSource_CollectionChanged;
        }

        private void UnwireDataSourceEvents(IEnumerable dataSource)
        {
            if (dataSource is INotifyCollectionChanged changed)
                changed.CollectionChanged -= DataSource_CollectionChanged;
        }

        private void DataSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        Insert(e.NewStartingIndex + i, e.NewItems[i]);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // Each removal shifts later items down, so the same index is removed
                    // repeatedly. Removing 3 items at index 2 calls RemoveAt(2) three times.
                    for (int i = 0; i < e.OldItems.Count; i++)
                        RemoveAt(e.OldStartingIndex);
                    break;

                case NotifyCollectionChangedAction.Replace:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        this[e.NewStartingIndex + i] = e.NewItems[i];
                    break;

                case NotifyCollectionChangedAction.Move:
                    // Example: in [A,B,C,D,E,F], B and C move from index 1 to 3. The code runs
                    // Move(1,4) and then Move(1,4) again, giving [A,C,D,E,B,F] and then
                    // [A,D,E,B,C,F], with B at index 3 as the event states.
                    for (int i = 0; i < e.OldItems.Count; i++)
                    {
                        // When moving toward the front, indices advance with i. When moving toward
                        // the back, each move shifts the next source item into OldStartingIndex,
                        // and goes behind the ones moved before it, at the block's last index.
                        if (e.NewStartingIndex < e.OldStartingIndex)
                            Move(e.OldStartingIndex + i, e.NewStartingIndex + i);
                        else
                            Move(e.OldStartingIndex, e.NewStartingIndex + e.OldItems.Count - 1);
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no item list, so the whole source is copied again.
                    CopyItemsFromDataSource();
                    break;
            }
        }

        /// <summary>
        /// Does nothing when the source is not an IList. Add inserts consecutively from
        /// NewStartingIndex, and Remove repeats RemoveAt at one index. Every other action throws
        /// NotSupportedException.
        /// </summary>
        protected void UpdateDataSource(NotifyCollectionChangedEventArgs e)
        {
            if (!(DataSource is IList list))
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (int i = 0; i < e.NewItems.Count; i++)
                        list.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    for (int i = 0; i < e.OldItems.Count; i++)
                        list.RemoveAt(e.OldStartingIndex);
                    break;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Wraps a single item and index in event args, so callers can reuse the Add/Remove logic
        /// above.
        /// </summary>
        protected void UpdateDataSource(NotifyCollectionChangedAction action, object item, int index)
        {
            UpdateDataSource(new NotifyCollectionChangedEventArgs(action, item, index));
        }
    }
}
