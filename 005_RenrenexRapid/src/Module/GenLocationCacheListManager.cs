/*
 * Keeps one shared, lazily loaded list of location cache objects and tells subscribers when it
 * changes. Readers reach the list through Cache, which loads it on first use; a full reload, a
 * refresh from the current list, or a merge of a single item swaps in a new list under the writer
 * lock. After a successful swap, RaiseUpdateEvent runs the DoCacheUpdated hook and then invokes
 * weak subscribers on a thread-pool thread. GetObject can start a refresh when a positive id is
 * missing, limited by the time of the last failed lookup.
 */
using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class GenLocationCacheListManager : ICacheListManager, ICacheUpdater
	{
        private static readonly log4net.ILog log
            = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Handlers are held through WeakEvent, so subscribing alone does not keep a subscriber
        /// alive.
        /// </summary>
        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        
        public Type ItemType
        {
          get {return typeof(LocationCacheObject);} 
        }

		public string ValueMember
		{
            get { return "LocationId"; }
		}

		public string DisplayMember
		{
            get { return "Name"; }
		}

        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }
        /// <summary>
        /// Runs only after the writer lock is released, so the hook and the handlers never run
        /// while this thread holds the writer lock.
        /// </summary>
        private void RaiseUpdateEvent()
        {
			// This allows subclasses to override the cache change event
			DoCacheUpdated();

            // This is ran in Thread, so the dropdowns do not get blocked by slow programs
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(AsyncRaiseUpdateEvent));
        }
        private void AsyncRaiseUpdateEvent(Object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
        private LocationCacheList _cache;

        /// <summary>
        /// Guards _cache; a timeout of -1 in the acquire calls means wait without limit.
        /// </summary>
        System.Threading.ReaderWriterLock rwLock = new System.Threading.ReaderWriterLock();
		public LocationCacheList Cache
		{
			get { 
                // Loads the list on first access, so Cache is never null once loading has either
                // succeeded or fallen back to an empty cache.
                TryInitializeCache(); 
                rwLock.AcquireReaderLock(-1);
                try {
				return _cache;
			}
				finally {
                    rwLock.ReleaseReaderLock();
                }
            }
		}

        public ICacheList CacheAsICacheList
        {
            get { return Cache; }
        }

        bool _OverrideSkipUpdate = false;

		/// <summary>
		/// Returns true only when this call loaded the list; it returns false if the list was
		/// already present or if loading failed.
		/// </summary>
		public bool TryInitializeCache()
		{
			         rwLock.AcquireReaderLock(-1);
                try { 
		                	if (_cache != null)
                    {
                        return false;
			                }
			} finally {
                    rwLock.ReleaseReaderLock();
                }

                    // Checks again under the writer lock, because another thread may have loaded
                    // the list between the reader release and this acquire.
                    rwLock.AcquireWriterLock(-1);
                try {
                    if (_cache != null) {
                        return false;
                    }
                    LocationCacheList newCache;
			                        newCache = LocationCacheList.GetLocationList();
			                        _cache = newCache;
			                }
				catch (Exception ex) 
				{
					log.Error("Error initializing cache", ex);
					// Installs an empty cache so that later calls return early instead of retrying
					// the load; no update event is raised in this case.
					_cache = LocationCacheList.GetEmptyCache();
					return false;
			}
			finally
				{
                    rwLock.ReleaseWriterLock();
                }
            
			RaiseUpdateEvent();
			return true;
		}

		/// <summary>
		/// Reloads the list even when one exists and always raises the update event; unlike
		/// TryInitializeCache, it lets load exceptions propagate.
		/// </summary>
		public void ForceInitializeCache()
		{
			            rwLock.AcquireWriterLock(-1);
                try {
			                LocationCacheList newCache;
                    newCache = LocationCacheList.GetLocationList();
                    _cache = newCache;
			} finally {
				rwLock.ReleaseWriterLock();
			}
                    
			RaiseUpdateEvent();
		}

		public bool OverrideSkipUpdate
		{
			get {
				return _OverrideSkipUpdate;
			}
			set
			{
				_OverrideSkipUpdate = value;
			}
		}

        /// <summary>
        /// When OverrideSkipUpdate is set, refreshes requested this way are dropped.
        /// </summary>
        public void UpdateCacheAsync()
        {
            if (!OverrideSkipUpdate)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(TryUpdateCache));
            }
        }
        void TryUpdateCache(Object state)
        {
            TryUpdateCache();
        }

		/// <summary>
		/// Swallows and logs exceptions from UpdateCache and reports false.
		/// </summary>
		public bool TryUpdateCache()
		{
			bool retVal = false;
			try {
				retVal = UpdateCache();
			}
			catch (Exception ex)
			{
				log.Error("Error when trying to update LocationCache in TryUpdateCache()", ex);
			}
			return retVal;
		}

        public bool UpdateCache()
        {
            bool retVal = false;

            bool readerLockHeld = false;
            try
            {
                // A zero timeout makes the acquire throw ApplicationException when the lock cannot
                // be taken at once, which here means a writer is active.
                rwLock.AcquireReaderLock(0);
                readerLockHeld = rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                readerLockHeld = false;
            }

            // While another writer is busy, this call waits for it to finish and then returns
            // false without refreshing, so overlapping refreshes collapse into one.
            if (!readerLockHeld)
            {
                rwLock.AcquireReaderLock(-1);
                rwLock.ReleaseReaderLock();
                return false;
            }

            rwLock.AcquireWriterLock(-1);

            try
            {
                LocationCacheList oldCache = Cache;
                // GetUpdatedCache reports through retVal whether anything changed; the list is
                // swapped, and the event raised, only when it did.
                LocationCacheList newCache = oldCache.GetUpdatedCache(out retVal);
                if (retVal)
                {
                    _cache = newCache;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (retVal)
            {
                RaiseUpdateEvent();
            }

            return retVal;
        }


		/// <summary>
		/// Merges a single item into a new list, and replaces the cache and raises the event only
		/// if the merge reports an addition.
		/// </summary>
		public void UpdateCacheLocal(LocationCacheObject o)
        {
			bool didAdd = false;
			rwLock.AcquireWriterLock(-1);
                try {
                    log.Debug("UpdateCacheLocal() START");
                    LocationCacheList oldCache = Cache;
                    LocationCacheList newCache =
                        new LocationCacheList(o);
                    newCache = oldCache.MergeLists(newCache, false, out didAdd);
                    if (didAdd) {
                        _cache = newCache;
                    }
                    log.Debug("UpdateCacheLocal() START");
                    } finally {
                    rwLock.ReleaseWriterLock();
                }
				if (didAdd) {
                    RaiseUpdateEvent();
                }
        }

		public void UpdateCacheLocal(Location o)
		{
			UpdateCacheLocal(LocationCacheObject.GetLocationCacheObject(o));
		}

        DateTime lastFailCheck = DateTime.MinValue;

        DateTime LastFailCheck
        {
            get
            {
                DateTime retVal;
                lock (this)
                {
                    retVal = lastFailCheck;
                }
                return retVal;
            }
            set
            {
                lock (this)
                {
                    lastFailCheck = value;
                }
            }
        }

		public LocationCacheObject GetObject(int id)
		{
            // Ids of zero or below are only looked up and never trigger a refresh.
            if (id <= 0)
            {
                if (Cache.CacheLookup.ContainsKey(id))
                {
                    return Cache.CacheLookup[id];
                }
                return null;
            }

            // For a missing positive id, a refresh happens only if StaleCachePeriodSeconds have
            // passed since the last failed check. With a period of N seconds, repeated misses
            // within N seconds of a failure return null without refreshing.
            if (!Cache.CacheLookup.ContainsKey(id) &&
                (DateTime.Now - lastFailCheck) > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
            {
                TryUpdateCache();

                if (!Cache.CacheLookup.ContainsKey(id))
                {
                    // Records the failure time, which throttles the next refresh for missing ids.
                    LastFailCheck = DateTime.Now;
                    return null;
                }

                if (Cache.CacheLookup.ContainsKey(id))
				{
					return Cache.CacheLookup[id];
				}
				else
				{
					return null;
				}
            }
            else
            {
                if (Cache.CacheLookup.ContainsKey(id))
                {
					return Cache.CacheLookup[id];
				}
				else
				{
					return null;
				}
            }
		}

        //**** .Ex specific code to flag other caches to update (Relationships)
		        protected virtual void DoCacheUpdated()
        {
        }

		}
}
