/*
 * Exposes a subclass-supplied list through the non-generic IList interface by forwarding each
 * member to InnerList. Only Count is public; the other members are explicit interface
 * implementations, reachable only through an IList, ICollection or IEnumerable reference.
 * Read-only, fixed-size, bounds and type checks all come from the inner list.
 */
using System;
using System.Collections;

namespace System.Windows.Forms
{
    public abstract class WrappedCollection : IList
    {
        /// <summary>
        /// Read again on every forwarded call, so whatever list the subclass returns at that moment
        /// receives the operation. A null result makes each member throw.
        /// </summary>
        protected abstract IList InnerList { get; }

        public int Count => InnerList.Count;

        bool IList.IsReadOnly => InnerList.IsReadOnly;

        bool IList.IsFixedSize => InnerList.IsFixedSize;

        object ICollection.SyncRoot => InnerList.SyncRoot;

        bool ICollection.IsSynchronized => InnerList.IsSynchronized;

        object IList.this[int index]
        { 
            get => InnerList[index]; 
            set => InnerList[index] = value; 
        }

        void IList.Clear() { InnerList.Clear(); }

        bool IList.Contains(object value) { return InnerList.Contains(value); }

        void ICollection.CopyTo(Array array, int index) { InnerList.CopyTo(array, index); }

        int IList.Add(object value) { return InnerList.Add(value); }

        int IList.IndexOf(object value) { return InnerList.IndexOf(value); }

        void IList.Insert(int index, object value) { InnerList.Insert(index, value); }

        void IList.Remove(object value) { InnerList.Remove(value); }

        void IList.RemoveAt(int index) { InnerList.RemoveAt(index); }

        IEnumerator IEnumerable.GetEnumerator()  { return InnerList.GetEnumerator(); }
    }
}
