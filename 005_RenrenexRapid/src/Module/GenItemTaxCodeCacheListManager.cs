/*
 * Keeps one in-memory ItemTaxCodeCacheList that is loaded lazily on first read and replaced whole
 * on refresh. A ReaderWriterLock guards it, so readers share access while loads and merges run
 * exclusively. The Cache property runs TryInitializeCache before each read. UpdateCache and
 * UpdateCacheLocal build a new list from the current one and swap it in only when something
 * changed. Successful loads and changes are followed by RaiseUpdateEvent after the lock is
 * released.
 */
using System;
using Csla.Validation;
using Csla;
using Csla.Security;
using log4net;
using System.Reflection;
using Renrenex.Rapid.Base;
using System.Threading;

namespace Renrenex.Rapid.Module
{
    public class GenItemTaxCodeCacheListManager : ICacheListManager, ICacheUpdater
    {
	    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

#region Private Variables
        /// <summary>
        /// Subscribers added by WeakSubscribe; they are invoked from the thread pool.
        /// </summary>
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        /// <summary>
        /// Null until first loaded; after that it is replaced whole, under the writer lock, rather
        /// than changed in place.
        /// </summary>
        private ItemTaxCodeCacheList _cache;
        private ReaderWriterLock rwLock = new ReaderWriterLock();

#endregion

        #region Public ICacheListManager

        /// <summary>
        /// ValueMember and DisplayMember name properties of ItemTaxCodeCacheObject: the id as the
        /// value and Name as the text.
        /// </summary>
        public Type ItemType { get { return typeof(ItemTaxCodeCacheObject); } }
        public string ValueMember { get { return "ItemTaxCodeId"; } }
        public string DisplayMember { get { return "Name"; } }
        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }
        /// <summary>
        /// DoCacheUpdated runs synchronously, and subscribers run on a pool thread, so the caller
        /// does not wait for them.
        /// </summary>
        private void RaiseUpdateEvent()
        {
            DoCacheUpdated();
            ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
        }
        private void AsyncRaiseUpdateEvent(object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region ICacheUpdater
        /// <summary>
        /// Returns the list reference held at the time of the call; a later refresh may replace it
        /// while the caller still uses the old list.
        /// </summary>
        public ItemTaxCodeCacheList Cache
        {
            get
            {
                TryInitializeCache();

                rwLock.AcquireReaderLock(Timeout.Infinite);
                try
                {
                    return _cache;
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
                return this.Cache;
            }
        }

        /// <summary>
        /// Returns true only when this call loaded the list. The reader check lets the common,
        /// already-loaded case skip the writer lock; the check is repeated under the writer lock
        /// because another thread may have loaded the list in between.
        /// </summary>
        public bool TryInitializeCache()
        {
            // quick check without write locks
            rwLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                if (_cache != null) return false; // quick check
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }


            rwLock.AcquireWriterLock(Timeout.Infinite);
            ItemTaxCodeCacheList newCache;
            try
            {
                if (_cache != null) return false;

                newCache = ItemTaxCodeCacheList.GetItemTaxCodeList();
                _cache = newCache;
            }
            catch (Exception e)
            {
                // A failed load leaves an empty list in place, so later calls here see a non-null
                // cache and do not retry; no update event is raised.
                log.Error("Error initializing cache", e);
                _cache = ItemTaxCodeCacheList.GetEmptyCache();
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
        /// Reloads unconditionally and raises the event; if the load throws, the old list stays and
        /// the exception reaches the caller.
        /// </summary>
        public void ForceInitializeCache()
        {
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                var newCache = ItemTaxCodeCacheList.GetItemTaxCodeList();
                _cache = newCache;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            
            RaiseUpdateEvent();
        }

        private bool _OverrideSkipUpdate;
        public bool OverrideSkipUpdate
        {
            get
            {
                return _OverrideSkipUpdate;
            }
            set
            {
                _OverrideSkipUpdate = value;
            }
        }

        /// <summary>
        /// With OverrideSkipUpdate set, this does nothing; otherwise the refresh runs on a pool
        /// thread, where TryUpdateCache logs any failure.
        /// </summary>
        public void UpdateCacheAsync()
        {
            if (!OverrideSkipUpdate)
                ThreadPool.QueueUserWorkItem(TryUpdateCache);
        }

        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }

        /// <summary>
        /// Returns false both when no update happened and when UpdateCache threw, after logging the
        /// exception.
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
                log.Error("Error when trying to update ItemTaxCodeCache in TryUpdateCache()", e);
            }

            return result;

          
        }

        public bool UpdateCache()
        {
            bool end = false;

            // Probes the lock without waiting; if no reader lock was obtained, the method waits
            // for the lock to become free and returns false without refreshing.
            rwLock.AcquireReaderLock(TimeSpan.Zero);
            bool isReaderLocked = rwLock.IsReaderLockHeld;
            rwLock.ReleaseReaderLock();
            if (!isReaderLocked)
            {
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Cache takes a reader lock too, which ReaderWriterLock allows on a thread that
                // holds the writer lock.
                var oldCache = Cache;
                var newCache = oldCache.GetUpdatedCache(out end);
                if (end)
                {
                    _cache = newCache;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (end)
                RaiseUpdateEvent();

            return end;
        }

        /// <summary>
        /// Merges the single object into the current list under the writer lock; the needsChange
        /// flag from MergeLists decides whether the merged list is kept and the event is raised.
        /// </summary>
        public void UpdateCacheLocal(ItemTaxCodeCacheObject o)
        {
            bool needsChange = false;
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                log.Debug("UpdateCacheLocal() START");
                var oldCache = Cache;
                ItemTaxCodeCacheList newCache = new ItemTaxCodeCacheList(o);

                newCache = oldCache.MergeLists(newCache, false, out needsChange);

                if (needsChange)
                {
                    _cache = newCache;
                }
                log.Debug("UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (needsChange)
                RaiseUpdateEvent();
        }

        public void UpdateCacheLocal(ItemTaxCode o)
        {
            UpdateCacheLocal(ItemTaxCodeCacheObject.GetItemTaxCodeCacheObject(o));
        }
        #endregion

        DateTime lastFailCheck = DateTime.MinValue;

        private DateTime LastFailCheck
        {
            get
            {
                DateTime locLastFailCheck;
                lock (this)
                {
                    locLastFailCheck = lastFailCheck;
                }
                return locLastFailCheck;
            }
            set
            {
                lock (this)
                {
                    lastFailCheck = value;
                }
            }
        }

        /// <summary>
        /// Non-positive ids are only looked up and never trigger a refresh. A missing positive id
        /// triggers a synchronous refresh only when more than StaleCachePeriodSeconds have passed
        /// since the last failed attempt. With a 60-second period, a miss at time t that the
        /// refresh cannot fill makes misses until t+60s return null at once.
        /// </summary>
        public ItemTaxCodeCacheObject GetObject(int id)
        {
            if (id <= 0)
            {
                if (Cache.CacheLookup.ContainsKey(id))
                {
                    return Cache.CacheLookup[id];
                }
                return null;
            }

            if (!Cache.CacheLookup.ContainsKey(id) && DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
            {
                // try to update
                TryUpdateCache();

                if (!Cache.CacheLookup.ContainsKey(id))
                {
                    lastFailCheck = DateTime.Now;
                    return null;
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
            if (Cache.CacheLookup.ContainsKey(id))
            {
                return Cache.CacheLookup[id];
            }

            return null;
        }

        /// <summary>
        /// Hook for subclasses; it runs on the thread that changed the cache, before subscribers
        /// are notified.
        /// </summary>
        protected virtual void DoCacheUpdated()
        {
        }
    }
}
