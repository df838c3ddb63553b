// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Csla
{
	/// <summary>
	/// Decides whether an item passes a filter: gets the value of the filtered property (or the
	/// item itself when no property is named) and the filter value.
	/// </summary>
	public delegate bool FilterProvider(object item, object filter);

	/// <summary>
	/// A filtered view of a list: it shows the items of the source list that pass the filter,
	/// in the source's order, and passes changes both ways.
	/// </summary>
	public class FilteredBindingList<T> : IList<T>, IBindingList
	{
		private readonly IList<T> _list;
		private readonly IBindingList _bindingList;
		private FilterProvider _provider;
		/// <summary>
		/// Once ApplyFilter has set this, it stays set: unlike CSLA's FilteredBindingList, this
		/// stub has no RemoveFilter to show all source items again.
		/// </summary>
		private bool _filtered;
		private PropertyDescriptor _filterBy;
		private object _filter;
		private readonly List<int> _index = new List<int>();

		public FilteredBindingList(IList<T> list)
		{
			_list = list;
			_bindingList = list as IBindingList;
			if (_bindingList != null)
				_bindingList.ListChanged += SourceChanged;
		}

		public FilteredBindingList(IList<T> list, FilterProvider filterProvider)
			: this(list)
		{
			_provider = filterProvider;
		}

		/// <summary>
		/// The filter in use; without one an item passes when its value's text contains the
		/// filter's text.
		/// </summary>
		public FilterProvider FilterProvider
		{
			get { return _provider; }
			set { _provider = value; }
		}

		public event ListChangedEventHandler ListChanged;

		/// <summary>
		/// Filters on the named property, or on the items themselves when the name is null.
		/// </summary>
		public void ApplyFilter(string propertyName, object filter)
		{
			PropertyDescriptor property = null;
			if (!string.IsNullOrEmpty(propertyName))
			{
				property = TypeDescriptor.GetProperties(typeof(T))[propertyName];
				if (property == null)
					throw new ArgumentException("No property " + propertyName + " on " + typeof(T).Name);
			}
			ApplyFilter(property, filter);
		}

		public void ApplyFilter(PropertyDescriptor property, object filter)
		{
			_filterBy = property;
			_filter = filter;
			_filtered = true;
			BuildIndex();
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		private bool Passes(T item)
		{
			object value = _filterBy == null ? item : _filterBy.GetValue(item);
			if (_provider != null)
				return _provider(value, _filter);
			if (_filter == null)
				return true;
			return value != null && value.ToString().Contains(_filter.ToString());
		}

		private void BuildIndex()
		{
			_index.Clear();
			for (int i = 0; i < _list.Count; i++)
			{
				if (Passes(_list[i]))
					_index.Add(i);
			}
		}

		private int SourceIndex(int index)
		{
			return _filtered ? _index[index] : index;
		}

		private void SourceChanged(object sender, ListChangedEventArgs e)
		{
			if (!_filtered)
			{
				OnListChanged(e);
				return;
			}
			int oldPosition = e.ListChangedType == ListChangedType.ItemChanged ? _index.IndexOf(e.NewIndex) : -1;
			BuildIndex();
			int newPosition = e.ListChangedType == ListChangedType.ItemChanged ? _index.IndexOf(e.NewIndex) : -1;
			if (oldPosition >= 0 && oldPosition == newPosition)
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, newPosition, e.PropertyDescriptor));
			else
				OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			ListChangedEventHandler handler = ListChanged;
			if (handler != null)
				handler(this, e);
		}

		#region IList<T>

		public T this[int index]
		{
			get { return _list[SourceIndex(index)]; }
			set { _list[SourceIndex(index)] = value; }
		}

		public int Count
		{
			get { return _filtered ? _index.Count : _list.Count; }
		}

		public bool IsReadOnly
		{
			get { return _list.IsReadOnly; }
		}

		public void Add(T item)
		{
			_list.Add(item);
		}

		public void Clear()
		{
			if (!_filtered)
			{
				_list.Clear();
				return;
			}
			for (int i = _index.Count - 1; i >= 0; i--)
				_list.RemoveAt(_index[i]);
		}

		public bool Contains(T item)
		{
			return IndexOf(item) >= 0;
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			for (int i = 0; i < Count; i++)
				array[arrayIndex + i] = this[i];
		}

		public int IndexOf(T item)
		{
			int sourceIndex = _list.IndexOf(item);
			return _filtered ? _index.IndexOf(sourceIndex) : sourceIndex;
		}

		public void Insert(int index, T item)
		{
			_list.Insert(index < Count ? SourceIndex(index) : _list.Count, item);
		}

		public bool Remove(T item)
		{
			if (!Contains(item))
				return false;
			return _list.Remove(item);
		}

		public void RemoveAt(int index)
		{
			_list.RemoveAt(SourceIndex(index));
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

		#region IList, ICollection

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
			return IndexOf((T)value);
		}

		bool IList.Contains(object value)
		{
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

		#endregion

		#region IBindingList

		object IBindingList.AddNew()
		{
			if (_bindingList == null)
				throw new NotSupportedException("The source list can not add new items");
			return _bindingList.AddNew();
		}

		bool IBindingList.AllowNew
		{
			get { return _bindingList != null && _bindingList.AllowNew; }
		}

		bool IBindingList.AllowEdit
		{
			get { return _bindingList == null || _bindingList.AllowEdit; }
		}

		bool IBindingList.AllowRemove
		{
			get { return _bindingList == null || _bindingList.AllowRemove; }
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return true; }
		}

		/// <summary>
		/// Sorting is never supported here, and ApplySort and RemoveSort always throw. CSLA's list
		/// instead passes sorting on to a source IBindingList that supports it.
		/// </summary>
		bool IBindingList.SupportsSorting
		{
			get { return false; }
		}

		bool IBindingList.IsSorted
		{
			get { return false; }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { return null; }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { return ListSortDirection.Ascending; }
		}

		/// <summary>
		/// Empty here, where CSLA's list passes AddIndex and RemoveIndex on to the source
		/// IBindingList.
		/// </summary>
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException("A filtered list is not sorted");
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException("A filtered list is not sorted");
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			for (int i = 0; i < Count; i++)
			{
				if (Equals(property.GetValue(this[i]), key))
					return i;
			}
			return -1;
		}

		#endregion
	}
}
