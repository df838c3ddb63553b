using System;
using System.Collections.Generic;
using System.Reflection;

using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// One condition on a property of the items of a filtered list. The provider gets the
	/// property value and the filter value; without a provider the two must be equal. Without a
	/// property name the provider gets the whole item.
	/// </summary>
	public class SimpleFilter
	{
		private string _PropertyName;
		private FilterProvider _Provider;
		private object _Value;
		private Type _ItemType;
		private PropertyInfo _Property;

		public SimpleFilter(string propertyName, object value)
			: this(propertyName, null, value)
		{
		}

		public SimpleFilter(string propertyName, FilterProvider provider)
			: this(propertyName, provider, null)
		{
		}

		public SimpleFilter(string propertyName, FilterProvider provider, object value)
		{
			_PropertyName = propertyName;
			_Provider = provider;
			_Value = value;
		}

		internal bool Matches(object item)
		{
			object itemValue = _PropertyName == null ? item : GetPropertyValue(item);
			if (_Provider == null)
				return object.Equals(itemValue, _Value);
			return _Provider(itemValue, _Value);
		}

		private object GetPropertyValue(object item)
		{
			if (item == null)
				return null;
			if (item.GetType() != _ItemType)
			{
				_ItemType = item.GetType();
				_Property = _ItemType.GetProperty(_PropertyName);
			}
			return _Property == null ? null : _Property.GetValue(item, null);
		}
	}

	/// <summary>
	/// Combines SimpleFilters into one FilterProvider: an item passes when it meets every filter,
	/// or when it meets any include filter (to keep, say, the selected item in a list of active
	/// items).
	/// </summary>
	public class CompoundFilterProvider
	{
		private readonly List<SimpleFilter> _Filters = new List<SimpleFilter>();
		private readonly List<SimpleFilter> _IncludeFilters = new List<SimpleFilter>();

		public void addFilter(SimpleFilter filter)
		{
			_Filters.Add(filter);
		}

		public void addIncludeFilter(SimpleFilter filter)
		{
			_IncludeFilters.Add(filter);
		}

		/// <summary>
		/// A FilterProvider over whole items; the filter argument is not used.
		/// </summary>
		public bool Filter(object item, object filter)
		{
			foreach (SimpleFilter include in _IncludeFilters)
			{
				if (include.Matches(item))
					return true;
			}
			foreach (SimpleFilter condition in _Filters)
			{
				if (!condition.Matches(item))
					return false;
			}
			return true;
		}
	}

	/// <summary>
	/// FilterProviders for the search screens; item is the property value and filter the value
	/// searched for.
	/// </summary>
	public static class Filters
	{
		/// <summary>
		/// The text contains every word of the filter, in any order and case: "red box" finds
		/// "Box, red".
		/// </summary>
		public static bool FilterStringSpaceDelimited(object item, object filter)
		{
			string text = item == null ? string.Empty : item.ToString();
			string words = filter == null ? string.Empty : filter.ToString();
			foreach (string word in words.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) < 0)
					return false;
			}
			return true;
		}

		public static bool FilterExcludeValue(object item, object filter)
		{
			return !object.Equals(item, filter);
		}

		/// <summary>
		/// Equal values pass; a filter of 0 stands for "none" and passes items without a value.
		/// </summary>
		public static bool FilterInt32ZeroForNullableEqualsCriteria(object item, object filter)
		{
			int criteria = filter == null ? 0 : Convert.ToInt32(filter);
			if (criteria == 0)
				return item == null || Convert.ToInt32(item) == 0;
			return item != null && Convert.ToInt32(item) == criteria;
		}

		/// <summary>
		/// Items at or above the filter pass; items without a value do not.
		/// </summary>
		public static bool FilterNullableFromCriteria(object item, object filter)
		{
			return filter == null || (item != null && Compare(item, filter) >= 0);
		}

		public static bool FilterNullableToCriteria(object item, object filter)
		{
			return filter == null || (item != null && Compare(item, filter) <= 0);
		}

		private static int Compare(object item, object filter)
		{
			return ((IComparable)item).CompareTo(Convert.ChangeType(filter, item.GetType()));
		}
	}
}
