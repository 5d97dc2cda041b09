/*
 * Sorting rebuilds the underlying items in the new order, then raises a single Reset event so a
 * bound grid reloads every row at once. The sort property and direction are kept in fields, and
 * the BindingList base class reports them back to the grid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Components
{
    /// <summary>
    /// A BindingList that a bound grid can sort by any property, in either direction.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortProperty;
        private ListSortDirection sortDirection;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => isSorted;

        protected override PropertyDescriptor SortPropertyCore => sortProperty;

        protected override ListSortDirection SortDirectionCore => sortDirection;

        /// <summary>
        /// Values are compared with Comparer&lt;object&gt;.Default, so each property value must be
        /// comparable. For example, Ids 1, 3, 2 sorted descending give 3, 2, 1.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // OrderBy is stable, so rows with equal values keep their order.
            var sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(x => prop.GetValue(x), Comparer<object>.Default).ToList()
                : Items.OrderByDescending(x => prop.GetValue(x), Comparer<object>.Default).ToList();

            // Per-item events are silenced while the list is cleared and refilled, so the grid
            // does not react to a half-built list. The previous setting is restored rather than
            // forced on.
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            Items.Clear();
            sorted.ForEach(Items.Add);
            RaiseListChangedEvents = raise;

            sortProperty = prop;
            sortDirection = direction;
            isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Only the sort state is cleared; the items stay in their last sorted order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
            sortProperty = null;
        }
    }
}
