using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Lanvitra.Basis.Util
{
    /// <summary>
    /// A BindingList that a DataGridView can sort by clicking a column header (by the property
    /// the column shows).
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool m_bIsSorted;
        private ListSortDirection m_sortDirection;
        private PropertyDescriptor m_sortProperty;

        /// <summary>
        /// The last entry (a placeholder row for a new entry) stays last when sorting.
        /// </summary>
        public bool IgnoreLastEntryOnSort { get; set; }

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        public SortableBindingList(IEnumerable<T> items) : base(new List<T>(items))
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return m_bIsSorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return m_sortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return m_sortProperty; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = Items as List<T>;
            if (items == null)
                return;

            Comparison<T> comparison = (x, y) =>
            {
                object vx = x == null ? null : prop.GetValue(x);
                object vy = y == null ? null : prop.GetValue(y);
                int result;
                if (vx == null && vy == null) result = 0;
                else if (vx == null) result = -1;
                else if (vy == null) result = 1;
                else if (vx is IComparable) result = ((IComparable)vx).CompareTo(vy);
                else result = string.Compare(vx.ToString(), vy.ToString(), StringComparison.CurrentCulture);
                return direction == ListSortDirection.Ascending ? result : -result;
            };

            T lastItem = default(T);
            bool bKeepLast = IgnoreLastEntryOnSort && items.Count > 0;
            if (bKeepLast)
            {
                lastItem = items[items.Count - 1];
                items.RemoveAt(items.Count - 1);
            }

            // stable sort, so equal rows keep their order
            List<T> sorted = items.Select((item, index) => new KeyValuePair<int, T>(index, item))
                .OrderBy(p => p, Comparer<KeyValuePair<int, T>>.Create((a, b) =>
                {
                    int c = comparison(a.Value, b.Value);
                    return c != 0 ? c : a.Key.CompareTo(b.Key);
                }))
                .Select(p => p.Value).ToList();
            items.Clear();
            items.AddRange(sorted);
            if (bKeepLast)
                items.Add(lastItem);

            m_sortProperty = prop;
            m_sortDirection = direction;
            m_bIsSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            m_bIsSorted = false;
            m_sortProperty = null;
        }
    }
}
