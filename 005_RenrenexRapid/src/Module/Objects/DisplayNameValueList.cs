using System;
using System.Collections;
using System.ComponentModel;
using Csla;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// Read-only list of (id, display text) pairs built from any list, for binding to combo boxes
	/// and for looking up display names. A nullable list starts with a (null, "") pair that
	/// stands for "none".
	/// </summary>
	[Serializable]
	public class DisplayNameValueList : NameValueListBase<int?, string>
	{
		public delegate NameValuePair CreatePairDelegate(object target);

		private DisplayNameValueList()
		{
		}

		/// <summary>
		/// One pair per item of source, made by createPair.
		/// </summary>
		public static DisplayNameValueList CreateNew(bool nullable, IEnumerable source, CreatePairDelegate createPair)
		{
			DisplayNameValueList list = new DisplayNameValueList();
			list.RaiseListChangedEvents = false;
			list.IsReadOnly = false;
			if (nullable)
			{
				list.Add(new NameValuePair(null, string.Empty));
			}
			if (source != null)
			{
				foreach (object item in source)
				{
					list.Add(createPair(item));
				}
			}
			list.IsReadOnly = true;
			list.RaiseListChangedEvents = true;
			return list;
		}

		/// <summary>
		/// One pair per item of source, keyed by its valueMember property and shown by its
		/// displayMember property; both are read by name at run time.
		/// </summary>
		public static DisplayNameValueList CreateNew(bool nullable, IEnumerable source, string valueMember, string displayMember)
		{
			CreatePairDelegate createPair = delegate(object target)
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(target);
				object key = properties[valueMember].GetValue(target);
				object name = properties[displayMember].GetValue(target);
				return new NameValuePair(key == null ? (int?)null : Convert.ToInt32(key), Convert.ToString(name));
			};
			return CreateNew(nullable, source, createPair);
		}
	}
}
