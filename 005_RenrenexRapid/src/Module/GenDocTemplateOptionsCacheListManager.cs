/*
 * Holds one shared, lazily loaded DocTemplateOptionsCacheList behind a ReaderWriterLock and swaps
 * in a new list when it is loaded, refreshed from its source or merged with one changed item.
 * Readers go through Cache, which loads the list on first use. TryInitializeCache,
 * ForceInitializeCache, UpdateCache and UpdateCacheLocal replace the _cache reference only while
 * holding the writer lock. Each replacement is followed by RaiseUpdateEvent after the lock is
 * released. GetObject adds a throttled refresh for positive ids missing from the lookup.
 */
using System;
using System.Threading;
using Csla;
using Csla.Validation;
using Csla.Core;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class GenDocTemplateOptionsCacheListManager : ICacheListManager, ICacheUpdater
    {
        private static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Handlers added through WeakSubscribe; invoked by AsyncRaiseUpdateEvent after the cached
        /// list is replaced.
        /// </summary>
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        public Type ItemType { get { return typeof(DocTemplateOptionsCacheObject); } }
        public string ValueMember { get { return "DocTemplateOptionsId"; } }
        /// <summary>
        /// Reading DisplayMember always throws, so consumers can key items only through
        /// ValueMember.
        /// </summary>
        public string DisplayMember { get { throw new NotImplementedException("Display Member not set for CacheObject DocTemplateOptions"); } }

        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// The hook runs synchronously on the updating thread; subscribers are queued to the thread
        /// pool so a slow handler does not hold up the caller. Every caller invokes this only after
        /// releasing the writer lock.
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

        private DocTemplateOptionsCacheList _cache;

        ReaderWriterLock rwLock = new ReaderWriterLock();

        public DocTemplateOptionsCacheList Cache
        {
            get
            {
                TryInitializeCache();

                rwLock.AcquireReaderLock(System.Threading.Timeout.Infinite);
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
                return Cache;
            }
        }

        /// <summary>
        /// Double-checked load: a cheap reader-lock test, then a recheck under the writer lock
        /// because another thread may have loaded the list between the two locks. Returns true only
        /// when this call loaded a list. On a load failure the error is logged, an empty list is
        /// stored so later reads stop retrying, and no event is raised.
        /// </summary>
        public bool TryInitializeCache()
        {
            rwLock.AcquireReaderLock(System.Threading.Timeout.Infinite);
            try
            {
                if (_cache != null)
                    return false;
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }

            rwLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
            try
            {
                try
                {
                    if (_cache != null)
                        return false;

                    DocTemplateOptionsCacheList newCache = DocTemplateOptionsCacheList.GetDocTemplateOptionsList();

                    _cache = newCache;
                }
                catch (Exception ex)
                {
                    log.Error("Error initializing cache", ex);
                    _cache = DocTemplateOptionsCacheList.GetEmptyCache();
                    return false;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            RaiseUpdateEvent();
            return true;
        }

        /// <summary>
        /// Reloads even when a list is present; an exception from the load reaches the caller and
        /// the old list stays in place.
        /// </summary>
        public void ForceInitializeCache()
        {
            rwLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
            try
            {
                DocTemplateOptionsCacheList newCache = DocTemplateOptionsCacheList.GetDocTemplateOptionsList();

                _cache = newCache;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }
            
            RaiseUpdateEvent();
        }

        /// <summary>
        /// When true, UpdateCacheAsync does nothing; direct calls to TryUpdateCache and UpdateCache
        /// still run.
        /// </summary>
        private bool _OverrideSkipUpdate = false;

        public bool OverrideSkipUpdate
        {
            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }

        public void UpdateCacheAsync()
        {
            if (!OverrideSkipUpdate)
            {
                ThreadPool.QueueUserWorkItem(TryUpdateCache);
            }
        }

        private void TryUpdateCache(Object state)
        {
            TryUpdateCache();
        }

        /// <summary>
        /// Any exception is logged and reported as false, so a refresh queued on the thread pool
        /// only logs its failure.
        /// </summary>
        public bool TryUpdateCache()
        {
            bool rc = false;
            try
            {
                rc = UpdateCache();
            }
            catch (Exception ex)
            {
                log.Error("Error when trying to update DocTemplateOptionsCache in TryUpdateCache()", ex);
            }

            return rc;
        }

        /// <summary>
        /// Probes the lock with a zero timeout: AcquireReaderLock throws ApplicationException when
        /// it cannot get the lock at once, which here means another thread holds the writer lock.
        /// In that case the method waits for that writer to finish and returns false without
        /// refreshing itself.
        /// </summary>
        public bool UpdateCache()
        {
            bool changesMade = false;
            bool c;
            try
            {
                rwLock.AcquireReaderLock(0);
                c = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                c = true;
            }

            if (c)
            {
                rwLock.AcquireReaderLock(System.Threading.Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }

            // A ReaderWriterLock lets the writer-lock holder take reader locks too, so reading
            // this.Cache here does not block. The list is replaced, and the event raised, only
            // when GetUpdatedCache reports a change.
            rwLock.AcquireWriterLock(System.Threading.Timeout.Infinite);
            try
            {
                DocTemplateOptionsCacheList cache = this.Cache;
                DocTemplateOptionsCacheList newCache = cache.GetUpdatedCache(out changesMade);

                if (changesMade)
                {
                    _cache = newCache;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (changesMade)
                RaiseUpdateEvent();

            return changesMade;
        }

        /// <summary>
        /// Merges a one-item list into the current one; an unchanged object leaves the reference
        /// alone and raises no event.
        /// </summary>
        public void UpdateCacheLocal(DocTemplateOptionsCacheObject o)
        {
            bool changesMade = false;

            rwLock.AcquireWriterLock(System.Threading.Timeout.Infinite);

            try
            {
                log.Debug(@"UpdateCacheLocal() START");

                DocTemplateOptionsCacheList myCache = this.Cache;
                DocTemplateOptionsCacheList newCache = new DocTemplateOptionsCacheList(o);

                newCache = myCache.MergeLists(newCache, false, out changesMade);

                if (changesMade)
                {
                    _cache = newCache;
                }

                log.Debug(@"UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (changesMade)
                RaiseUpdateEvent();
        }

        public void UpdateCacheLocal(DocTemplateOptions o)
        {
            UpdateCacheLocal(DocTemplateOptionsCacheObject.GetDocTemplateOptionsCacheObject(o));
        }

        /// <summary>
        /// Time of the last refresh that still missed; DateTime.MinValue lets the first miss
        /// refresh at once.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;

        private DateTime LastFailCheck
        {
            get
            {
                lock (this) { return lastFailCheck; }
            }
            set
            {
                lock (this) { lastFailCheck = value; }
            }
        }

        /// <summary>
        /// Ids of zero or below are only looked up, never refreshed. A positive miss refreshes
        /// synchronously only if more than Constants.StaleCachePeriodSeconds passed since the last
        /// failed refresh: with a 30-second period, a miss for id 12 that still misses after
        /// refreshing stamps the time, and any miss in the next 30 seconds returns null at once.
        /// </summary>
        public DocTemplateOptionsCacheObject GetObject(int id)
        {

            if (id <= 0)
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

            if ((!Cache.CacheLookup.ContainsKey(id)) &&
                (DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds)))
            {
                //Try to update cache
                TryUpdateCache();
                if (!Cache.CacheLookup.ContainsKey(id))
                {
                    lastFailCheck = DateTime.Now;
                    return null;
                }
                else
                {
                    if(Cache.CacheLookup.ContainsKey(id))
                    {
                        return Cache.CacheLookup[id];
                    }
                    else
                    {
                        return null;
                    }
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

        /// <summary>
        /// Empty hook for subclasses, run before subscribers are notified.
        /// </summary>
        protected virtual void DoCacheUpdated()
        {
        }
    }
}
