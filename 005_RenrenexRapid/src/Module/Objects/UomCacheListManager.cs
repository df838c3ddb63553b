using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Process-wide store of read-only Uom objects, keyed by unit name. Known units come from the
	/// unit of measure reference table; the store is rebuilt whenever that table reloads. A unit
	/// name that is not (yet) in the table still gets an object, because a unit is nothing more
	/// than its name and rows may carry units entered elsewhere.
	/// </summary>
	public class UomCacheListManager
	{
		private static readonly object _instanceLock = new object();
		private static UomCacheListManager _instance;

		public static UomCacheListManager Instance
		{
			get
			{
				lock (_instanceLock)
				{
					if (_instance == null)
					{
						_instance = new UomCacheListManager();
					}
					return _instance;
				}
			}
		}

		private readonly object _cacheLock = new object();
		private Dictionary<string, Uom> _cache;

		private UomCacheListManager()
		{
			UomReferenceTable.Instance.ReferenceTableUpdatedEvent += ReferenceTable_Updated;
		}

		private void ReferenceTable_Updated(object sender, EventArgs e)
		{
			lock (_cacheLock)
			{
				_cache = null;
			}
		}

		private Dictionary<string, Uom> Cache
		{
			get
			{
				// Called with _cacheLock held.
				if (_cache == null)
				{
					Dictionary<string, Uom> cache = new Dictionary<string, Uom>();
					foreach (string name in UomReferenceTable.Instance.GetFilter(0, new string[UomReferenceTable.referenceTableSize]))
					{
						if (name != null && !cache.ContainsKey(name))
						{
							cache.Add(name, new Uom(name));
						}
					}
					_cache = cache;
				}
				return _cache;
			}
		}

		/// <summary>
		/// The shared read-only Uom for the given name; null for a null or empty name.
		/// </summary>
		public Uom GetReadOnlyCopy(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			lock (_cacheLock)
			{
				Uom uom;
				if (!Cache.TryGetValue(name, out uom))
				{
					uom = new Uom(name);
					Cache.Add(name, uom);
				}
				return uom;
			}
		}
	}
}
