/*
 * Wraps a private List<T> as an IList<T> whose Add, Insert, Remove, RemoveAt and Clear raise a
 * cancelable Before event first and a notification event after each item actually changes. Each of
 * these mutators calls an OnBefore trigger, touches the list only when that returns true, then
 * calls the matching OnItem trigger with the same item. Reads, searches, copies and assignment
 * through the indexer go straight to the inner list and raise nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace GARMENIX.SDK
{
    /// <summary>
    /// The ApsCollection class is a typesafe collection of n instances of a defined class.
    /// </summary>
    [Serializable]
    public class ApsCollection<T> : IList<T>, ICollection
    {
        #region DELEGATES
        public delegate void ApsCollectionEventHandler(object sender, ApsEventArgs<T> e);
        public delegate void ApsCollectionCancelEventHandler(object sender, ApsCancelEventArgs<T> e);
        #endregion

        #region EVENTS

        public event ApsCollectionEventHandler ItemAdded;
        public event ApsCollectionEventHandler ItemRemoved;
        public event ApsCollectionCancelEventHandler BeforeItemAdded;
        public event ApsCollectionCancelEventHandler BeforeItemRemoved;

        #endregion

        #region ATTRIBUTES

        /// <summary>
        /// Sole storage for the collection, so its order is the order seen through the indexer,
        /// IndexOf and CopyTo.
        /// </summary>
        private List<T> _items = new List<T>();

        #endregion

        #region PROPERTIES

        public T this[int index]
        {
            get { return _items[index]; }
            // Replaces the element in place without raising any of the four events, so listeners
            // are not told of the change; an out-of-range index throws from the inner list.
            set { _items[index] = value; }
        }

        #endregion

        #region IList members
        public int Count
        {
            get { return _items.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public void Add(T item)
        {
            if (OnBeforeItemAdded(item))
            {
                _items.Add(item);
                OnItemAdded(item);
            }
        }

        public void Clear()
        {
            // Asks about each item separately, so vetoed items stay and the collection can still
            // hold items after Clear returns.
            for (int i = 0; i < _items.Count; i++)
            {
                T item = _items[i];
                if (OnBeforeItemRemoved(item))
                {
                    _items.RemoveAt(i);
                    // RemoveAt shifts later items down, so the index steps back to revisit the
                    // same slot; with [a, b, c] and b vetoed, a is removed at 0, b is then checked
                    // at 0 and kept, and c is removed at 1, leaving [b].
                    i--;
                    OnItemRemoved(item);
                }
            }
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            try
            {
                Array.Copy(_items.ToArray(), 0, array, arrayIndex, _items.Count);
            }
            catch
            {
                throw;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return new ApsEnumerator<T>(this);
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            if (OnBeforeItemAdded(item))
            {
                _items.Insert(index, item);
                OnItemAdded(item);
            }
        }

        public bool Remove(T item)
        {
            try
            {
                // The veto is asked before membership is checked, so handlers run even for an item
                // that is absent; false comes back when the item is vetoed or not present.
                if (OnBeforeItemRemoved(item))
                {
                    if (_items.Contains(item))
                    {
                        // Removes only the first element equal to the item.
                        _items.Remove(item);
                        OnItemRemoved(item);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                throw;
            }
        }

        public void RemoveAt(int index)
        {
            try
            {
                // Reading the item first makes a bad index throw ArgumentOutOfRangeException
                // before any handler runs.
                T item = _items[index];
                if (OnBeforeItemRemoved(item))
                {
                    _items.RemoveAt(index);
                    OnItemRemoved(item);
                }
            }
            catch
            {
                throw;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ApsEnumerator<T>(this);
        }
        #endregion

        #region ICollection Members

        public bool IsSynchronized
        {
            get { return ((System.Collections.ICollection)_items).IsSynchronized; }
        }

        public object SyncRoot
        {
            get { return ((System.Collections.ICollection)_items).SyncRoot; }
        }

        public void CopyTo(Array array, int index)
        {
            // The cast throws InvalidCastException unless the array really is a T[].
            this.CopyTo((T[])array, index);
        }

        #endregion

        #region EVENT-TRIGGERS

        internal void OnItemAdded(T item)
        {
            if (ItemAdded != null)
                ItemAdded(this, new ApsEventArgs<T>(item));
        }

        internal void OnItemRemoved(T item)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, new ApsEventArgs<T>(item));
        }

        internal bool OnBeforeItemAdded(T item)
        {
            bool proceed = true;

            if (BeforeItemAdded != null)
            {
                ApsCancelEventArgs<T> args = new ApsCancelEventArgs<T>(item);
                // One args object is shared by all handlers, so each sees Cancel as the earlier
                // ones left it; proceed latches false once any handler leaves Cancel set, even if
                // a later handler clears it again.
                Delegate[] handlerList = BeforeItemAdded.GetInvocationList();

                foreach (ApsCollectionCancelEventHandler handler in handlerList)
                {
                    handler(this, args);
                    if (args.Cancel)
                        proceed = false;
                }
            }
            return proceed;
        }

        internal bool OnBeforeItemRemoved(T item)
        {
            bool proceed = true;

            if (BeforeItemRemoved != null)
            {
                ApsCancelEventArgs<T> args = new ApsCancelEventArgs<T>(item);
                // Same latching veto rule as for adds: any handler leaving Cancel set blocks the
                // removal.
                Delegate[] handlerList = BeforeItemRemoved.GetInvocationList();

                foreach (ApsCollectionCancelEventHandler handler in handlerList)
                {
                    handler(this, args);
                    if (args.Cancel)
                        proceed = false;
                }
            }
            return proceed;
        }
        #endregion
    }
}
