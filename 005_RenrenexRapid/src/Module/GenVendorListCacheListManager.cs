/*
 * Keeps one in-memory list of vendors, with VendorId as the value and Name as the display text.
 * The list is loaded on first use, refreshed on demand, and subscribers are told when it changes.
 * Every access to _cache goes through a ReaderWriterLock: reads take the reader lock, while
 * loading and swapping take the writer lock. An update asks the current list for a newer one and
 * swaps it in only when a change is reported, then runs DoCacheUpdated and notifies subscribers on
 * a thread-pool thread. GetObject resolves single vendors and can trigger a synchronous refresh
 * for a missing positive id, but not again within the stale period after a refresh that still
 * missed.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Reflection;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
    public class GenVendorListCacheListManager : ICacheListManager, ICacheUpdater
    {
        #region ICacheListManager members

        /// <summary>
        /// Describes the cached items for list binding: VendorListCacheObject entries, with
        /// VendorId as the value and Name as the display text.
        /// </summary>
        public Type ItemType
        {
            get
            {
                return typeof(VendorListCacheObject);
            }
        }

        public string ValueMember
        {
            get
            {
                return "VendorId";
            }
        }

        public string DisplayMember
        {
            get
            {
                return "Name";
            }
        }

        #endregion // ICacheListManager members

        #region ICacheUpdater

        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }
        /// <summary>
        /// DoCacheUpdated runs synchronously on the updating thread. Subscribers are invoked later
        /// on a thread-pool thread, not on the thread that changed the cache.
        /// </summary>
        private void RaiseUpdateEvent()
        {
            DoCacheUpdated();
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncRaiseUpdateEvent));
        }
        private void AsyncRaiseUpdateEvent(object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }



        #endregion // ICacheUpdater

        #region Private Fields
        private VendorListCacheList _cache;
        private static readonly log4net.ILog log
            = log4net.LogManager.GetLogger(
                System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion // Fields

        #region Public Properties
        /// <summary>
        /// Gets the internal collection of cached
        /// objects, automatically refreshing the cache if necessary.
        /// </summary>
        /// <value>An object that holds the cache.</value>
        public VendorListCacheList Cache
        {
            get
            {
                // Loads the list if it has never been loaded, then returns the reference under the
                // reader lock. Callers keep that list object even after a later update replaces
                // _cache.
                this.TryInitializeCache();
                rwLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    return this._cache;
                }
                finally
                {
                    rwLock.ReleaseReaderLock();
                }
            }
        }
        public ICacheList CacheAsICacheList
        {
            get
            {
                return Cache;
            }
        }
        /// <summary>
        /// Loads the list only once. The reader-lock check is cheap when the list is already
        /// loaded. The check is repeated under the writer lock because another thread may load the
        /// list between the two locks. Returns true only for the call that loaded it.
        /// </summary>
        public bool TryInitializeCache()
        {
			rwLock.AcquireReaderLock(Timeout.Infinite);
			try
			{
				if (_cache != null)
				{
					//if cache is not null it is not possible to initialize it
					return false;
				}
			}
			finally
			{
				rwLock.ReleaseReaderLock();
			}
			
			rwLock.AcquireWriterLock(Timeout.Infinite);
			VendorListCacheList initializedCache;
			try
            {
                if (_cache != null)
                {
                    //if cache is not null it is not possible to initialize it
                    return false;
                }
                initializedCache = VendorListCacheList.GetVendorListList(); //this way the list will be part of this thread
                this._cache = initializedCache;
            }
            catch (Exception e)
            {
				// On a load failure the error is logged and an empty list is stored. Later calls
				// then see a non-null cache and do not retry, and no update event is raised.
				log.Error("Error initializing cache", e);
                _cache = VendorListCacheList.GetEmptyCache();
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
		/// Reloads unconditionally under the writer lock and then notifies subscribers. A load
		/// failure propagates to the caller and leaves the old list in place.
		/// </summary>
		public void ForceInitializeCache()
		{
			rwLock.AcquireWriterLock(Timeout.Infinite);
			try
			{
				VendorListCacheList initializedCache = VendorListCacheList.GetVendorListList();
				this._cache = initializedCache;
			}
			finally
			{
				rwLock.ReleaseWriterLock();
			}
			RaiseUpdateEvent();
		}
        private bool _OverrideSkipUpdate = false;
        public bool OverrideSkipUpdate
        {
            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }
        /// <summary>
        /// Queues TryUpdateCache on the thread pool unless OverrideSkipUpdate is set.
        /// </summary>
        public void UpdateCacheAsync()
        {
            if (OverrideSkipUpdate == false)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(TryUpdateCache));
            }
        }
        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }
        /// <summary>
        /// Wraps UpdateCache so that failures are logged and reported as false instead of thrown.
        /// This matters on the thread-pool path, where nothing else would catch them.
        /// </summary>
        public bool TryUpdateCache()
        {
            bool result = false;
            try
            {
                result = UpdateCache();
            }
            catch (Exception e)
            {
                log.Error("Error when trying to update VendorListCache in TryUpdateCache()", e);
            }
            return result;
        }
        public bool UpdateCache()
        {
            bool updated = false;
            bool lockFailed;
            try
            {
                // Probes for the reader lock with a zero timeout. ReaderWriterLock throws
                // ApplicationException when the timeout expires, which counts as a failed probe.
                rwLock.AcquireReaderLock(0);
                lockFailed = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                lockFailed = true;
            }

            // A failed probe means a writer holds or awaits the lock, which is taken as an update
            // already in progress. This call waits for that update to finish and returns false
            // instead of updating again.
            if (lockFailed)
            {
                /* couldnt acquire reader lock, which means something bad: 
                 * Another thread is waiting for the writer lock, and thus there is a cache update underway
                 * Lets wait until that long-running job is done.
                 */
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }
            else
            {
                // good to go for reader lock

                rwLock.AcquireWriterLock(Timeout.Infinite);
                try
                {
                    // Reading Cache here takes a reader lock inside the held writer lock, which
                    // ReaderWriterLock allows on the same thread. It also loads the list if it was
                    // never loaded.
                    VendorListCacheList oldCache = this.Cache;
                    // The current list builds its successor and reports through updated whether
                    // anything changed. The field is swapped only in that case, and the event is
                    // raised after the lock is released.
                    VendorListCacheList cache = oldCache.GetUpdatedCache(out updated);
                    if (updated)
                    {
                        this._cache = cache;
                    }
                }
                finally
                {
                    rwLock.ReleaseWriterLock();
                }
            }
            if (updated)
            {
                RaiseUpdateEvent();
            }
            return updated;
        }
        #endregion // Public Properties

        #region Checking for missing reference data
        /// <summary>
        /// Time of the last positive-id miss that a refresh did not resolve. DateTime.MinValue lets
        /// the first such miss trigger a refresh.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;
        private DateTime LastFailCheck
        {
            get
            {
                DateTime result;
                lock (this)
                {
                    result = lastFailCheck;
                }
                return result;
            }
            set
            {
                lock (this)
                {
                    this.lastFailCheck = value;
                }
            }
        }

        #endregion // Checking for missing reference data

        #region Public Methods

        private System.Threading.ReaderWriterLock rwLock = new System.Threading.ReaderWriterLock();

        /// <summary>
        /// Gets the read-only portion of the object data with the
        /// specified id.
        /// </summary>
        public VendorListCacheObject GetObject(int id)
        {
            // Zero and negative ids are only looked up; they never trigger a refresh.
            if (id <= 0)
            {
                if (this.Cache.CacheLookup.ContainsKey(id))
                {
                    return this.Cache.CacheLookup[id];
                }
                return null;
            }
            else
            {
                // A missing positive id triggers a synchronous refresh only when the stale period
                // has passed since the last unresolved miss. If the period were 60 seconds, an id
                // still missing after a refresh at 10:00:00 blocks refreshes for any id until
                // 10:01:00, and misses in between return null at once.
                if ((!this.Cache.CacheLookup.ContainsKey(id)) &&
                    ((DateTime.Now - this.lastFailCheck)
                        > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds)))
                {
                    this.TryUpdateCache();
                    if (this.Cache.CacheLookup.ContainsKey(id))
                    {
                        return this.Cache.CacheLookup[id];
                    }
                    this.lastFailCheck = DateTime.Now;
                    return null;
                }
                else
                {
                    if (this.Cache.CacheLookup.ContainsKey(id))
                    {
                        return this.Cache.CacheLookup[id];
                    }
                    return null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Hook that runs on the updating thread before subscribers are notified.
        /// </summary>
        protected virtual void DoCacheUpdated()
        {
        }
    }
}
