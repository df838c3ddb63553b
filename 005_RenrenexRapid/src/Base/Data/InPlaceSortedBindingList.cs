/*
 * Shows a source list through a position map. While a sort is applied, _SortIndex holds, for each
 * view position, the source index of the item shown there. Indexers, removal, copying and
 * enumeration all go through ToSourceIndex. BuildSortIndex rebuilds the map from scratch on
 * ApplySort and on each change event from an IBindingList source. While unsorted the map is null
 * and positions pass straight through. Edits always go to the source, never to the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A sorted view of a list, for binding to grids. The source list is not reordered; the view
	/// keeps the order of its items and follows the changes of a source that reports them.
	/// Sorting is stable, so items with equal keys keep their source order. Dispose stops
	/// listening to the source.
	/// </summary>
	public class InPlaceSortedBindingList<T> : IList<T>, IBindingList, IDisposable
	{
		private readonly IList<T> _Source;
		private List<int> _SortIndex;
		private PropertyDescriptor _SortProperty;
		private ListSortDirection _SortDirection = ListSortDirection.Ascending;

		public event ListChangedEventHandler ListChanged;

		public InPlaceSortedBindingList(IList<T> source)
		{
			_Source = source;
			// Only an IBindingList source is subscribed. A plain IList raises no events, so the
			// map is rebuilt for it only by ApplySort or RemoveSort.
			IBindingList bindingSource = source as IBindingList;
			if (bindingSource != null)
				bindingSource.ListChanged += Source_ListChanged;
		}

		#region Sorting

		public PropertyDescriptor SortProperty
		{
			get { return _SortProperty; }
		}

		public ListSortDirection SortDirection
		{
			get { return _SortDirection; }
		}

		public bool IsSorted
		{
			get { return _SortProperty != null; }
		}

		public void ApplySort(string propertyName, ListSortDirection direction)
		{
			// An unknown name gets null from the descriptor collection's indexer, which the other
			// overload treats as removing the sort.
			ApplySort(TypeDescriptor.GetProperties(typeof(T))[propertyName], direction);
		}

		/// <summary>
		/// A null property removes the sort.
		/// </summary>
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			_SortProperty = property;
			_SortDirection = direction;
			BuildSortIndex();
			// A Reset with index -1 makes bound controls reread the whole list, since any position
			// may now show a different item.
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		public void RemoveSort()
		{
			ApplySort((PropertyDescriptor)null, _SortDirection);
		}

		private void BuildSortIndex()
		{
			if (_SortProperty == null)
			{
				_SortIndex = null;
				return;
			}
			// Example: keys 30, 10, 20 at source indexes 0, 1, 2 give the map 1, 2, 0 ascending
			// and 0, 2, 1 descending. In the ascending case, view item 0 is source item 1. ToList
			// runs the sort at once.
			IEnumerable<int> indexes = Enumerable.Range(0, _Source.Count);
			Func<int, object> key = i => _SortProperty.GetValue(_Source[i]);
			_SortIndex = (_SortDirection == ListSortDirection.Ascending
				? indexes.OrderBy(key, Comparer<object>.Create(CompareValues))
				: indexes.OrderByDescending(key, Comparer<object>.Create(CompareValues))).ToList();
		}

		private static int CompareValues(object x, object y)
		{
			// Comparer.Default puts null before any value and otherwise needs values that
			// implement IComparable. Mixed or non-comparable types make it throw, which ends
			// BuildSortIndex.
			return Comparer.Default.Compare(x, y);
		}

		private int ToSourceIndex(int index)
		{
			return _SortIndex == null ? index : _SortIndex[index];
		}

		private void Source_ListChanged(object sender, ListChangedEventArgs e)
		{
			// When unsorted, view and source positions match, so the source's event is forwarded
			// unchanged. When sorted, any change may move items, so the map is rebuilt and a Reset
			// is sent instead.
			if (_SortIndex == null)
			{
				OnListChanged(e);
				return;
			}
			BuildSortIndex();
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (ListChanged != null)
				ListChanged(this, e);
		}

		#endregion

		#region IList<T>

		public T this[int index]
		{
			get { return _Source[ToSourceIndex(index)]; }
			set { _Source[ToSourceIndex(index)] = value; }
		}

		public int Count
		{
			get { return _Source.Count; }
		}

		public bool IsReadOnly
		{
			get { return _Source.IsReadOnly; }
		}

		public int IndexOf(T item)
		{
			int sourceIndex = _Source.IndexOf(item);
			if (sourceIndex < 0 || _SortIndex == null)
				return sourceIndex;
			// A linear search of the map turns the source position into a view position.
			return _SortIndex.IndexOf(sourceIndex);
		}

		public bool Contains(T item)
		{
			return _Source.Contains(item);
		}

		public void Add(T item)
		{
			_Source.Add(item);
		}

		public void Insert(int index, T item)
		{
			// While sorted, the requested index is ignored and the item is appended to the source.
			// Its view position comes from the next rebuild.
			_Source.Insert(_SortIndex == null ? index : _Source.Count, item);
		}

		public bool Remove(T item)
		{
			return _Source.Remove(item);
		}

		public void RemoveAt(int index)
		{
			_Source.RemoveAt(ToSourceIndex(index));
		}

		public void Clear()
		{
			_Source.Clear();
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			for (int i = 0; i < Count; i++)
				array[arrayIndex + i] = this[i];
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region IList and IBindingList

		object IList.this[int index]
		{
			get { return this[index]; }
			set { this[index] = (T)value; }
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		int IList.Add(object value)
		{
			Add((T)value);
			// This returns the view position found after the add, which reflects the new sort only
			// if the source raised a change event.
			return IndexOf((T)value);
		}

		bool IList.Contains(object value)
		{
			// The is test is false for null, so null is never found, never removed, and gets index
			// -1.
			return value is T && Contains((T)value);
		}

		int IList.IndexOf(object value)
		{
			return value is T ? IndexOf((T)value) : -1;
		}

		void IList.Insert(int index, object value)
		{
			Insert(index, (T)value);
		}

		void IList.Remove(object value)
		{
			if (value is T)
				Remove((T)value);
		}

		void ICollection.CopyTo(Array array, int index)
		{
			for (int i = 0; i < Count; i++)
				array.SetValue(this[i], index + i);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		bool IBindingList.AllowNew
		{
			// A plain list source allows editing and removal but not new items. AddNew casts the
			// source, so it needs an IBindingList source.
			get { return _Source is IBindingList && ((IBindingList)_Source).AllowNew; }
		}

		bool IBindingList.AllowEdit
		{
			get { return !(_Source is IBindingList) || ((IBindingList)_Source).AllowEdit; }
		}

		bool IBindingList.AllowRemove
		{
			get { return !(_Source is IBindingList) || ((IBindingList)_Source).AllowRemove; }
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return false; }
		}

		bool IBindingList.SupportsSorting
		{
			get { return true; }
		}

		object IBindingList.AddNew()
		{
			return ((IBindingList)_Source).AddNew();
		}

		/// <summary>
		/// No indexes are kept, so AddIndex and RemoveIndex do nothing. Find throws, which matches
		/// SupportsSearching being false.
		/// </summary>
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		#endregion

		public void Dispose()
		{
			// Detaches from the source's events. The view can still be read afterwards, but it no
			// longer forwards or reacts to source changes.
			IBindingList bindingSource = _Source as IBindingList;
			if (bindingSource != null)
				bindingSource.ListChanged -= Source_ListChanged;
		}
	}
}
