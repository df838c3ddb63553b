using System;
using System.Threading;


using Renrenex.Rapid.Base;
using log4net;
using System.Reflection;


// Cache updater for the CurrencyCacheList object

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds the shared CurrencyCacheList behind a reader/writer lock. _cache is only ever replaced
    /// by a new list, never changed in place, so a caller holding an older reference keeps a
    /// consistent snapshot.
    /// </summary>
    public class GenCurrencyCacheListManager : ICacheListManager, ICacheUpdater
    {

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region Event Handling

        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        #endregion

        // Implimentation of the ICacheListManager
        public Type ItemType { get { return typeof(CurrencyCacheObject); } }
        public string ValueMember { get { return "CurrencyId"; } }
        public string DisplayMember { get { return "Description"; } }
        public void WeakSubscribe(EventHandler handler) { cacheUpdatedEvent.AddHandler(handler); }


        /// <summary>
        /// DoCacheUpdated runs on the calling thread before any listener is queued. Listeners then
        /// run on a thread-pool thread, so Windows Forms handlers must marshal to the UI thread.
        /// </summary>
        private void RaiseUpdateEvent()
        {
            DoCacheUpdated();

            // setting up an asyncronous call to raise the event, so that it is non-blocking
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncRaiseUpdateEvent));
        }

        private void AsyncRaiseUpdateEvent(object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        #region Cache 
        private ReaderWriterLock rwLock = new ReaderWriterLock();

        private CurrencyCacheList _cache;
        public CurrencyCacheList Cache
        {
            get
            {
                TryInitializeCache(); // Make sure the cache has been initialized, to be read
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
        public ICacheList CacheAsICacheList { get { return Cache; } }


        /// <summary>
        /// Tries to initialize memory cache from database
        /// </summary>
        /// <returns>True if a new cache had to be initialized, else false</returns>
        public bool TryInitializeCache()
        {
            rwLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                if (_cache != null) // Check before acquire writer lock
                    return false;
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                if (_cache != null) // Check again now we have a writer lock
                    return false;

                CurrencyCacheList newCache = CurrencyCacheList.GetCurrencyList();
                _cache = newCache;
            }
            catch (Exception e)
            {
                log.Error("Error initializing cache", e);
                _cache = CurrencyCacheList.GetEmptyCache();
                return false;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            // Raised after the writer lock is released, so that the hook and any listeners reading
            // Cache do not wait on this thread.
            RaiseUpdateEvent();
            return true;
        }

        /// <summary>
        /// Force initialize the cache no matter what, do not use if update cache would be proper and does not require new cache.
        /// </summary>
        public void ForceInitializeCache()
        {
            // Exceptions from loading reach the caller. If loading fails, the current cache and
            // the event are left untouched.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                CurrencyCacheList newCache = CurrencyCacheList.GetCurrencyList();
                _cache = newCache;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            RaiseUpdateEvent();
        }


        private bool _OverrideSkipUpdate = false;
        public bool OverrideSkipUpdate { get { return _OverrideSkipUpdate; } set { _OverrideSkipUpdate = value; } }


        /// <summary>
        /// Tries to update the cache, non-blocking method
        /// </summary>
        public void UpdateCacheAsync()
        {
            // OverrideSkipUpdate only suppresses these background updates. Direct calls to
            // UpdateCache or TryUpdateCache still run.
            if (!OverrideSkipUpdate)
                ThreadPool.QueueUserWorkItem(new WaitCallback(TryUpdateCache));
        }
        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }

        /// <summary>
        /// Update the Cache but do not block in case of deadlock
        /// </summary>
        /// <returns>True if cache represents database, else false</returns>
        public bool TryUpdateCache()
        {
            // Errors are logged and reported as false, so callers can keep using the current
            // cache.
            bool isUpdated = false;
            try
            {
                isUpdated = UpdateCache();
            }
            catch (Exception e)
            {
                log.Error("Error when trying to update CurrencyCache in TryUpdateCache()", e);
            }

            return isUpdated;
        }

        public bool UpdateCache()
        {
            bool cacheUpdated = false;
            bool result;
            try
            {
                rwLock.AcquireReaderLock(0);
                result = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                result = true;
            }
            if (result)
            {
                // Failed to acquire read lock within shortest time possible, assuming that it is being updated in another thread and will be covered anyway by executor of the thread
                // Just needed to test that read operations are possible
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // ReaderWriterLock lets the thread that holds the writer lock also take reader and
                // writer locks, so reading Cache here does not block itself.
                CurrencyCacheList curCache =  Cache;
                // The database round trip happens under the writer lock, so every reader waits
                // until it finishes.
                CurrencyCacheList newCache = curCache.GetUpdatedCache(out cacheUpdated);
                if (cacheUpdated)
                    _cache = newCache;

            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            if (cacheUpdated)
                RaiseUpdateEvent();

            return cacheUpdated;
        }


        /// <summary>
        /// Update the cache with a new object. Insures that the object is added to the cache, but does not update from the database itself.
        /// Useful in situations where a new object is created and changed rapidly, thas too many cache update calls would be generated.
        /// To use, simply call this when a creates a new onject
        /// </summary>
        public void UpdateCacheLocal(CurrencyCacheObject o)
        {
            
            bool cacheUpdated = false;
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                log.Debug("UpdateCacheLocal() START");
                CurrencyCacheList curCache = Cache;
                CurrencyCacheList newCache = new CurrencyCacheList(o);
                newCache = curCache.MergeLists(newCache, false, out cacheUpdated);                
                if (cacheUpdated)
                    _cache = newCache;
                log.Debug("UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            if (cacheUpdated)
                RaiseUpdateEvent();

        }

        public void UpdateCacheLocal(Currency o)
        {
            UpdateCacheLocal(CurrencyCacheObject.GetCurrencyCacheObject(o));
        }

        private DateTime lastFailCheck = DateTime.MinValue;
        private DateTime LastFailCheck
        {
            get
            {
                lock (this)
                {
                    return lastFailCheck;
                }
            }
            set
            {
                lock (this)
                {
                    lastFailCheck = value;
                }
            }
        }

        
        #endregion  
    

        #region Cache Object

        /// <summary>
        /// An id of 0 or less never triggers a database update. For other ids, a miss triggers at
        /// most one synchronous update per Constants.StaleCachePeriodSeconds. lastFailCheck is
        /// shared by all ids: with a 60-second period, a miss for id 5 at 10:00:00 makes a lookup
        /// for id 7 at 10:00:30 return null without any update.
        /// </summary>
        public CurrencyCacheObject GetObject(int id)
        {
            if (id <= 0) // Don't bother updating for non-existent id
            {
                if (Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
                    return null;
            }
            else
            {
                if (!Cache.CacheLookup.ContainsKey(id) && DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
                {
                    // TryUpdateCache swallows database errors, so a failing update makes this
                    // method return null instead of throwing.
                    TryUpdateCache();
                    if (!Cache.CacheLookup.ContainsKey(id))
                    {
                        lastFailCheck = DateTime.Now;
                        return null;
                    }
                    else
                    {
                        if (Cache.CacheLookup.ContainsKey(id))
                            return Cache.CacheLookup[id];
                        else
                            return null;
                    }
                }
                else
                {
                    if (Cache.CacheLookup.ContainsKey(id))
                        return Cache.CacheLookup[id];
                    else
                        return null;
                }
            }
        }
        #endregion


        /// <summary>
        /// Hook for subclasses. It runs on the thread that changed the cache, before listeners are
        /// notified.
        /// </summary>
        protected virtual void DoCacheUpdated() { }

        
    }

}
