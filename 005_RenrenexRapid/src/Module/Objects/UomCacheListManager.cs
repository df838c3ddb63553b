using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Process-wide store of read-only Uom objects, keyed by unit name. A unit is nothing more
	/// than its name, so any name gets an object the first time it is asked for.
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

		private readonly Dictionary<string, Uom> _cache = new Dictionary<string, Uom>();

		private UomCacheListManager()
		{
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
			lock (_cache)
			{
				Uom uom;
				if (!_cache.TryGetValue(name, out uom))
				{
					uom = new Uom(name);
					_cache.Add(name, uom);
				}
				return uom;
			}
		}
	}
}
