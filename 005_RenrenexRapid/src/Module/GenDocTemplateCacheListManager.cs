/*
 * Holds one shared list of document template cache objects behind a ReaderWriterLock. The list is
 * loaded on first read and replaced as a whole when a refresh or a single-item merge reports a
 * change. Cache first runs TryInitializeCache and then returns the current reference under a
 * reader lock. UpdateCache, UpdateCacheLocal and ForceInitializeCache assign the reference under
 * the writer lock and raise the update event after releasing it. That event runs DoCacheUpdated on
 * the caller's thread and notifies weak subscribers on a thread pool thread. GetObject looks items
 * up by id and refreshes at most once per stale period on a miss.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using log4net;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class GenDocTemplateCacheListManager : ICacheListManager, ICacheUpdater
    {
        /// <summary> 
        /// Cached list 
        /// </summary>
        private DocTemplateCacheList _cache = null;
        /// <summary>
        /// Read only by UpdateCacheAsync, which skips queueing when this is true.
        /// </summary>
        private bool _OverrideSkipUpdate = false;
        /// <summary>
        /// Protects every read and assignment of _cache here; UpdateCache also probes it to detect
        /// a refresh already in progress.
        /// </summary>
        private ReaderWriterLock rwLock = new ReaderWriterLock();
        /// <summary>
        /// Set when a GetObject miss persists after a refresh. The MinValue start means the first
        /// miss always refreshes.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;

        public Type ItemType
        {
            get { return typeof(DocTemplateCacheObject); }
        }

        public string ValueMember
        {
            get { return "DocTemplateId"; }
        }

        public string DisplayMember
        {
            // Name of the cache object's property used as display text.
            get { return "DocTemplateName"; }
        }

        #region Update Event Handling

        /// <summary>
        /// Handlers added through WeakSubscribe; it is fired by AsyncRaiseUpdateEvent.
        /// </summary>
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        public void WeakSubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// Subclass work in DoCacheUpdated happens inline; subscribers are queued to the thread
        /// pool and may run after the caller returns.
        /// </summary>
        private void RaiseUpdateEvent()
        {
            DoCacheUpdated();

            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncRaiseUpdateEvent));
        }

        private void AsyncRaiseUpdateEvent(object o)
        {
            this.cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region IList handling

        /// <summary>
        /// If cached list not available, initializes cache. 
        /// If Cache already initialized, it will do nothing.
        /// </summary>
        public DocTemplateCacheList Cache
        {
            get
            {
                // Ensures a list exists; once loaded, this costs only a reader-lock null check.
                this.TryInitializeCache();

                // Reads the reference under the reader lock; the returned list is used afterwards
                // without locking.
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
            get { return Cache; }
        }

        /// <summary>
        /// If the cache is not initialized, it loads it.
        /// If the cache is already initialized, it will do nothing.
        /// </summary>
        public bool TryInitializeCache()
        {
            // if we already have a list, don't try to create one.
            rwLock.AcquireReaderLock(Timeout.Infinite);
            try
            {
                if (_cache != null)
                    return false;
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }

            // The reader lock above cannot be upgraded, so the writer lock is taken on its own and
            // the null check repeats inside it.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                DocTemplateCacheList cache;
                try
                {
                    //try again, someone might have locked as we were queing  up
                    if (_cache != null)
                        return false;

                    // A throw here leads to the catch, which stores an empty list.
                    cache = DocTemplateCacheList.GetDocTemplateList();
                    // make it the current list.
                    _cache = cache;
                }
                catch (Exception ex)
                {
                    // if either of the above fails, we need an empty list to allow code to continue,
                    // but not flag the cache as filled to allow reload on refresh
                    log.Error("Error initializing cache", ex);

                    // _cache is left non-null, so later TryInitializeCache calls stop at the first
                    // check. This empty list stays until UpdateCache, UpdateCacheLocal or
                    // ForceInitializeCache replaces it, and no event fires for it.
                    _cache = DocTemplateCacheList.GetEmptyCache();

                    return false;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            // Only the call that actually stored a loaded list gets here, with the lock already
            // released.
            RaiseUpdateEvent();
            return true;
        }

        public void ForceInitializeCache()
        {
            // Always reloads and replaces the list. A load exception propagates to the caller
            // without an event, while finally still releases the lock.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                DocTemplateCacheList cache = DocTemplateCacheList.GetDocTemplateList();
                // make it the current list.
                _cache = cache;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            RaiseUpdateEvent();
        }


        #endregion

        #region UpdateListAsyncDirect

        public bool OverrideSkipUpdate
        {
            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }


        /// <summary>
        /// Queues a TryUpdateCache run on the thread pool, where errors are only logged.
        /// </summary>
        public void UpdateCacheAsync()
        {
            if (!OverrideSkipUpdate)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(TryUpdateCache));
            }
        }

        private void TryUpdateCache(object state)
        {
            this.TryUpdateCache();
        }

        /// <summary>
        /// Logs any exception from UpdateCache and returns false in that case, the same as no
        /// change.
        /// </summary>
        public bool TryUpdateCache()
        {
            bool updated = false;
            try
            {
                updated = this.UpdateCache();
            }
            catch (Exception ex)
            {
                log.Error("Error when trying to update DocTemplateCache in TryUpdateCache()", ex);
            }

            return updated;
        }

        public bool UpdateCache()
        {
            bool updated = false;
            bool timedOut;
            try
            {
                // Timeout zero makes this a probe: AcquireReaderLock throws ApplicationException
                // at once if a writer holds the lock.
                rwLock.AcquireReaderLock(0);
                timedOut = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                timedOut = true;
            }
            // A writer is active, so this call waits for it to finish and returns false instead of
            // repeating the refresh.
            if (timedOut)
            {
                //wait till the writer lock finishes.
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }

            // A writer arriving after the probe still goes first; this call then waits for it.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // The writer-lock holder may re-enter ReaderWriterLock for reading or writing, so
                // Cache does not block here and loads the list first if it is missing.
                DocTemplateCacheList current = this.Cache;

                // The reference is swapped, and the event raised, only when GetUpdatedCache sets
                // updated.
                DocTemplateCacheList updatedList = current.GetUpdatedCache(out updated);
                if (updated)
                {
                    _cache = updatedList;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (updated)
            {
                RaiseUpdateEvent();
            }

            return updated;
        }

        /// <summary>
        /// Merges one template into the cached list under the writer lock, avoiding a full reload.
        /// </summary>
        public void UpdateCacheLocal(DocTemplateCacheObject o)
        {
            bool updated = false;
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                log.Debug("UpdateCacheLocal() START");

                DocTemplateCacheList current = this.Cache;

                // A one-item list lets the single object go through MergeLists, which reports
                // whether the result changed.
                DocTemplateCacheList newItemList = new DocTemplateCacheList(o);

                newItemList = current.MergeLists(newItemList, false, out updated);
                if (updated)
                {
                    _cache = newItemList;
                }

                log.Debug("UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (updated)
            {
                RaiseUpdateEvent();
            }
        }

        /// <summary>
        /// Converts to the cache form and delegates to the overload above.
        /// </summary>
        public void UpdateCacheLocal(DocTemplate o)
        {
            UpdateCacheLocal(DocTemplateCacheObject.GetDocTemplateCacheObject(o));
        }

        #endregion

        #region Object Lookup

        /// <summary>
        /// Returns the cached object with the given id. If a positive id is missing,
        /// the cache is refreshed once per stale period before giving up.
        /// </summary>
        public DocTemplateCacheObject GetObject(int id)
        {
            // A refresh on a miss happens only for positive ids and only after
            // Constants.StaleCachePeriodSeconds since the last failed refresh. For example, with a
            // 30-second period, a failed refresh at time T makes every miss until T+30s return
            // null directly.
            if (id > 0 && !Cache.CacheLookup.ContainsKey(id) && DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
            {
                TryUpdateCache();
                if (!Cache.CacheLookup.ContainsKey(id))
                {
                    // Shared across all ids, so one failed lookup holds back refreshes for every
                    // id during the period.
                    lastFailCheck = DateTime.Now;
                    return null;
                }
            }

            // Found ids return here; ids of zero or less and throttled misses end as null.
            if (Cache.CacheLookup.ContainsKey(id))
                return Cache.CacheLookup[id];
            return null;
        }

        #endregion

        #region THE QUERY PROVIDER

        /// <summary>
        /// One logger for all instances, named after this class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        /// <summary>
        /// Subclass hook that runs on the updating thread after the writer lock is released, before
        /// subscribers are queued.
        /// </summary>
        protected virtual void DoCacheUpdated()
        {
        }
    }
}
