using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Orders report rows by up to several properties: a later property only decides between
	/// rows equal on the earlier ones. Missing values come first in ascending order.
	/// </summary>
	public class ReportComparator<T> : IComparer<T>
	{
		public class PropertyAndDirection
		{
			private string _PropertyName;
			private bool _Ascending;

			public PropertyAndDirection(string propertyName, bool ascending)
			{
				_PropertyName = propertyName;
				_Ascending = ascending;
			}

			public string PropertyName
			{
				get { return _PropertyName; }
			}

			public bool Ascending
			{
				get { return _Ascending; }
			}
		}

		private readonly List<PropertyAndDirection> _SortList;
		private readonly List<PropertyInfo> _Properties = new List<PropertyInfo>();

		public ReportComparator(List<PropertyAndDirection> sortList)
		{
			_SortList = sortList;
			foreach (PropertyAndDirection sort in sortList)
			{
				// Report rows declare many of their sort properties protected.
				PropertyInfo property = typeof(T).GetProperty(sort.PropertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (property == null)
					throw new ArgumentException("No property " + sort.PropertyName + " on " + typeof(T).Name);
				_Properties.Add(property);
			}
		}

		public int Compare(T x, T y)
		{
			for (int i = 0; i < _SortList.Count; i++)
			{
				int result = Comparer.Default.Compare(_Properties[i].GetValue(x, null), _Properties[i].GetValue(y, null));
				if (result != 0)
					return _SortList[i].Ascending ? result : -result;
			}
			return 0;
		}
	}
}
