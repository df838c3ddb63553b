using System;
using System.Collections;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
	/// <summary>
	/// A list that does not keep its items alive. Enumerating gives the items still alive and
	/// forgets the collected ones.
	/// </summary>
	public class WeakReferenceList<T> : IEnumerable<T> where T : class
	{
		private readonly List<WeakReference> _Items = new List<WeakReference>();

		public void Add(T item)
		{
			_Items.Add(new WeakReference(item));
		}

		public IEnumerator<T> GetEnumerator()
		{
			_Items.RemoveAll(x => !x.IsAlive);
			List<T> alive = new List<T>(_Items.Count);
			foreach (WeakReference reference in _Items)
			{
				T item = reference.Target as T;
				if (item != null)
					alive.Add(item);
			}
			return alive.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
