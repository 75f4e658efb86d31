/*
 * Extends BindingList so that data binding can sort it by any property whose type implements
 * IComparable. Strings are ordered with a lazily created NaturalComparer and other values with
 * their own CompareTo. The chosen property and direction are kept for the sort core properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using RALLARIO.Winform.Utils;

namespace RenvaRex.Classes
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private NaturalComparer _comparer;

        public NaturalComparer Comparer
        {
            get
            {
                if (_comparer == null) _comparer = new NaturalComparer();
                return _comparer;
            }
        }

        private bool _isSorted;
        private ListSortDirection _sortDirection;
        
        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        /// <summary>
        /// Reports the direction that was last applied.
        /// </summary>
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }
        private PropertyDescriptor _sortProperty;
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }

        /// <summary>
        /// Items must be a List&lt;T&gt;, as the parameterless BindingList constructor creates, for
        /// the cast below to succeed.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Sorts the underlying list in place, then raises a ListChanged reset.
            List<T> items = (List<T>)this.Items;
            // Only types implementing the non-generic IComparable are sorted. For any other
            // property the order stays as it was, yet the list is still flagged sorted and a Reset
            // is raised.
            if ((property.PropertyType.GetInterface("IComparable") != null))
            {
                items.Sort(delegate(T x, T y)
                {
                    object xx = property.GetValue(x);
                    object yy = property.GetValue(y);
                    if (xx != null)
                    {
                        // For strings, descending order swaps the arguments instead of negating
                        // the result; a null yy becomes an empty string through Convert.ToString.
                        if (xx is string)
                            return direction == ListSortDirection.Descending ? Comparer.Compare(Convert.ToString(yy), xx.ToString())
                                : Comparer.Compare(xx.ToString(), Convert.ToString(yy));
                        return ((IComparable)xx).CompareTo(yy) * (direction == ListSortDirection.Descending ? -1 : 1);
                    }
                    else if(yy!=null)
                    {
                        // When xx is null, the comparison is made from yy's side and the sign is
                        // flipped back. For example, ascending null against 5 gives
                        // -(5.CompareTo(null)), which is negative, so nulls come first. Two nulls
                        // compare equal.
                        if (yy is string)
                            return direction == ListSortDirection.Descending ? Comparer.Compare(yy.ToString(), Convert.ToString(xx))
                                : Comparer.Compare(Convert.ToString(xx), yy.ToString());
                        return ((IComparable)yy).CompareTo(xx) * (direction == ListSortDirection.Descending ? 1 : -1);
                    }
                    else
                        return 0;
                });
            }
            _isSorted = true;
            _sortProperty = property;
            _sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public void Sort(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySortCore(property, direction);
        }

        protected override void RemoveSortCore()
        {
            // Clears only the flag; the items keep their sorted order, and the last property and
            // direction are still reported.
            _isSorted = false;
        }
    }
}
