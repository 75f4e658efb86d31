/*
 * Makes a BindingList sortable by any property descriptor, which data-bound controls reach through
 * IBindingList. ApplySort stores the property and direction, then ApplySortCore reorders the inner
 * list in place, marks the list sorted and raises a Reset change so bound controls reread every
 * row. RemoveSort only clears the sorted flag; the items keep their current order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RALLARIO.Winform.Utils
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;

        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public bool SupportsSorting { get { return true; } }
        public bool IsSorted { get { return _isSorted; } }
        public PropertyDescriptor SortProperty { get { return _sortProperty; } }
        public ListSortDirection SortDirection { get { return _sortDirection; } }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _isSorted; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _sortProperty; } }
        protected override ListSortDirection SortDirectionCore { get { return _sortDirection; } }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            _sortProperty = property;
            _sortDirection = direction;

            ApplySortCore(_sortProperty, _sortDirection);
        }

        public void RemoveSort()
        {
            _isSorted = false;
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // The cast holds because the only constructor here is the implicit parameterless one,
            // which makes BindingList wrap a new List<T>. Sorting that list in place reorders what
            // the binding list exposes.
            List<T> listToSort = (List<T>)this.Items;

            // Only property types that implement the non-generic IComparable are reordered. For
            // any other type the order is unchanged, but the list is still marked sorted and Reset
            // is raised.
            if (property.PropertyType.GetInterface("IComparable") != null)
            {
                listToSort.Sort(delegate(T x, T y)
                {
                    if (property.GetValue(x) != null)
                    {
                        return ((IComparable)property.GetValue(x)).CompareTo(property.GetValue(y)) * (direction == ListSortDirection.Descending ? -1 : 1);
                    }
                    else if (property.GetValue(y) != null)
                    {
                        // Here x is null and y is not, so y is compared against null and the sign
                        // is inverted. Ascending with y = 5 (int): 5.CompareTo(null) = 1, times -1
                        // = -1, so nulls come first; descending puts them last.
                        return ((IComparable)property.GetValue(y)).CompareTo(property.GetValue(x)) * (direction == ListSortDirection.Descending ? 1 : -1);
                    }
                    else
                    {
                        return 0;
                    }
                });
            }

            _isSorted = true;

            _sortProperty = property;
            _sortDirection = direction;

            // Index -1 with Reset tells bound controls that the whole list changed.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
