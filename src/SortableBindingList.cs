/*
 * Lets a bound view sort the list by any property. When a view asks for a sort, ApplySortCore
 * stores the property and direction, sorts the wrapped list in place with CompareItems, and tells
 * views to reload. The three fields hold the sort state that the Core properties report back.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace QuaroTro
{
    /// <summary>
    /// A BindingList that a bound view can sort by any property.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // The class declares no constructor, so the base parameterless one supplies a List<T>
            // behind Items, and this cast holds.
            var items = (List<T>)Items;
            // These must be set before Sort, because CompareItems reads both fields.
            _sortProperty = prop;
            _sortDirection = direction;
            items.Sort(CompareItems);
            _isSorted = true;
            // Reset with index -1 makes views reread the whole list, since any position may have
            // moved.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Orders two items by the sort property, in the sort direction.
        /// </summary>
        private int CompareItems(T first, T second)
        {
            // Default comparison uses each value's IComparable and places null first. For example,
            // values 3 and 5 give a negative result, which descending order negates to positive.
            int result = Comparer<object>.Default.Compare(_sortProperty.GetValue(first), _sortProperty.GetValue(second));
            return _sortDirection == ListSortDirection.Ascending ? result : -result;
        }

        protected override void RemoveSortCore()
        {
            // Items keep their sorted order and no ListChanged is raised; only the reported sort
            // state is cleared.
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
