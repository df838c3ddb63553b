using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A dictionary; GetWithDefault comes from DictionaryExtensions.
	/// </summary>
	[Serializable]
	public class HashList<TKey, TValue> : Dictionary<TKey, TValue>
	{
		public HashList()
		{
		}

		protected HashList(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// A set of distinct items; made from a null collection, it starts empty.
	/// </summary>
	[Serializable]
	public class HashedSet<T> : HashSet<T>
	{
		public HashedSet()
		{
		}

		public HashedSet(IEnumerable<T> items)
			: base(items ?? new T[0])
		{
		}

		protected HashedSet(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}

	public static class DictionaryExtensions
	{
		/// <summary>
		/// The value of key, or defaultValue when there is none.
		/// </summary>
		public static TValue GetWithDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
		{
			TValue value;
			return dictionary.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static TValue GetWithDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			return GetWithDefault(dictionary, key, default(TValue));
		}

		/// <summary>
		/// The value of key; a missing one is made with create and added first.
		/// </summary>
		public static TValue GetCreateDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
		{
			TValue value;
			if (!dictionary.TryGetValue(key, out value))
			{
				value = create();
				dictionary.Add(key, value);
			}
			return value;
		}
	}
}
