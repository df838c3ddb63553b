// Stand-in for the CSLA .NET framework, written from this program's calls.
using System;

namespace Csla
{
	/// <summary>
	/// A read-only list of key/value pairs, as a combo box binds to it (Key and Value).
	/// </summary>
	[Serializable]
	public abstract class NameValueListBase<K, V> : Core.ReadOnlyBindingList<NameValueListBase<K, V>.NameValuePair>
	{
		[Serializable]
		public class NameValuePair
		{
			private readonly K _key;
			private readonly V _value;

			public NameValuePair(K key, V value)
			{
				_key = key;
				_value = value;
			}

			public K Key
			{
				get { return _key; }
			}

			public V Value
			{
				get { return _value; }
			}

			public override string ToString()
			{
				return Convert.ToString(_value);
			}
		}
	}
}
