/*
 * Observable collection that also forwards its items' PropertyChanged as one ItemPropertyChanged
 * event, with the item as sender. Each insert, replace, remove and clear keeps subscriptions in
 * step, so an item is subscribed only while it is in the collection. BeginUpdate silences
 * CollectionChanged, and EndUpdate turns it back on and raises a single Reset.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        private bool _blockNotifications = false;

        public event EventHandler ItemPropertyChanged;

        /// <summary>
        /// The original PropertyChangedEventArgs arrives typed as plain EventArgs.
        /// </summary>
        protected void OnItemPropertyChanged(object sender, EventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }

        private void AttachEventHandlers(T item)
        {
            if (item is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged += OnItemPropertyChanged;
            }
        }

        private void RemoveEventHandlers(T item)
        {
            if (item is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            // Subscribing after the base insert leaves no handler behind if the insert throws.
            AttachEventHandlers(item);
        }

        protected override void SetItem(int index, T item)
        {
            // Setting the same item again unsubscribes and resubscribes it, so it still has one
            // handler. An item stored twice has two handlers and fires twice per change.
            RemoveEventHandlers(this[index]);
            base.SetItem(index, item);
            AttachEventHandlers(item);
        }

        protected override void RemoveItem(int index)
        {
            RemoveEventHandlers(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Unsubscribing happens while the items are still enumerable, before the base clears
            // them.
            foreach (var item in this)
                RemoveEventHandlers(item);
            base.ClearItems();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Blocked events are dropped, not queued, but Count and indexer PropertyChanged still
            // fire from the base class.
            if (!_blockNotifications)
                base.OnCollectionChanged(e);
        }

        public void RaiseCollectionChanged()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void BeginUpdate()
        {
            _blockNotifications = true;
        }

        public void EndUpdate()
        {
            // Calls are not counted: one EndUpdate ends any number of BeginUpdate calls. Calling
            // it without BeginUpdate still raises Reset.
            _blockNotifications = false;
            RaiseCollectionChanged();
        }

        public void Reset()
        {
            RaiseCollectionChanged();
        }
    }
}
