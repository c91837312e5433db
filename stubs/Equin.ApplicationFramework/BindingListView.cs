// Stands in for Equin.ApplicationFramework's BindingListView<T>: a view over a list that a grid can
// sort by clicking its column headers, leaving the list itself in its order. Only sorting is here (no
// filtering), and the view hands out the list's own items rather than ObjectView<T> wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    public class BindingListView<T> : IBindingList
    {
        private readonly IList _source;
        private List<T> _view;
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        /// <summary>
        /// The view follows the list's changes when the list raises ListChanged.
        /// </summary>
        public BindingListView(IList list)
        {
            _source = list;
            IBindingList bindingList = list as IBindingList;
            if (bindingList != null)
                bindingList.ListChanged += SourceListChanged;
            Refresh();
        }

        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Typed, so that data binding finds the properties of T for the grid's columns.
        /// </summary>
        public T this[int index]
        {
            get { return _view[index]; }
        }

        object IList.this[int index]
        {
            get { return _view[index]; }
            set { throw new NotSupportedException(); }
        }

        public int Count
        {
            get { return _view.Count; }
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public bool AllowNew
        {
            get { return false; }
        }

        public bool AllowRemove
        {
            get { return false; }
        }

        public bool SupportsChangeNotification
        {
            get { return true; }
        }

        public bool SupportsSearching
        {
            get { return false; }
        }

        public bool SupportsSorting
        {
            get { return true; }
        }

        public bool IsSorted
        {
            get { return _sortProperty != null; }
        }

        public PropertyDescriptor SortProperty
        {
            get { return _sortProperty; }
        }

        public ListSortDirection SortDirection
        {
            get { return _sortDirection; }
        }

        /// <summary>
        /// Not read-only, because Mono's BindingSource refuses edits through a read-only list; the items
        /// are edited in place, while adding and removing are not offered.
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsFixedSize
        {
            get { return true; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return _source.SyncRoot; }
        }

        /// <summary>
        /// Items with equal values keep the list's order.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            _sortProperty = property;
            _sortDirection = direction;
            Reset();
        }

        public void RemoveSort()
        {
            _sortProperty = null;
            Reset();
        }

        public void AddIndex(PropertyDescriptor property)
        {
        }

        public void RemoveIndex(PropertyDescriptor property)
        {
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public int IndexOf(object value)
        {
            return value is T ? _view.IndexOf((T)value) : -1;
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)_view).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return _view.GetEnumerator();
        }

        public object AddNew()
        {
            throw new NotSupportedException();
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new NotSupportedException();
        }

        public int Add(object value)
        {
            throw new NotSupportedException();
        }

        public void Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        public void Remove(object value)
        {
            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A changed item keeps its place until the next sort; any other change rebuilds the view.
        /// </summary>
        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < _source.Count)
            {
                int index = _view.IndexOf((T)_source[e.NewIndex]);
                if (index >= 0)
                {
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index, e.PropertyDescriptor));
                    return;
                }
            }
            Reset();
        }

        private void Reset()
        {
            Refresh();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void Refresh()
        {
            IEnumerable<T> items = _source.Cast<T>();
            if (_sortProperty != null)
            {
                items = _sortDirection == ListSortDirection.Ascending
                    ? items.OrderBy(item => _sortProperty.GetValue(item), Comparer<object>.Default)
                    : items.OrderByDescending(item => _sortProperty.GetValue(item), Comparer<object>.Default);
            }
            _view = items.ToList();
        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
