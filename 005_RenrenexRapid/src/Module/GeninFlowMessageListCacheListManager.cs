/*
 * Holds one lazily loaded cache list of inFlowMessageListCacheObject items, guarded by a
 * ReaderWriterLock. Reading Cache first calls TryInitializeCache, which loads the list once, or
 * stores an empty list if loading fails; ForceInitializeCache reloads unconditionally. UpdateCache
 * and UpdateCacheLocal build a new list and swap it in under the writer lock only when something
 * changed. After a successful load or a changed update, the DoCacheUpdated hook runs and the weak
 * update event is raised on a thread-pool thread. GetObject looks an id up and, for a positive id
 * missing from the cache, refreshes at most once per StaleCachePeriodSeconds after a miss.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;
using System.Threading;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class GeninFlowMessageListCacheListManager : ICacheListManager, ICacheUpdater
    {
        #region Static Constructor

        // get a new reference to the logger
        private static readonly log4net.ILog log
            = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region ItemType

        public Type ItemType
        {
            get
            {
                return typeof(inFlowMessageListCacheObject);
            }
        }

        #endregion

        #region ValueField etc.

        public string ValueMember
        {
            get
            {
                //Use the umbrella object's PK to keep it constant
                return "inFlowMessageId";
            }
        }

        /// <summary>
        /// Property names on the cache items, given as strings for code that binds the list.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return "MsgContent";
            }
        }

        #endregion

        #region Event

        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// Every caller invokes this after releasing the writer lock; the hook runs on the calling
        /// thread, while subscribers are called later on a thread-pool thread.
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


        #endregion

        #region Cache

        #region Properties

        private inFlowMessageListCacheList _cache;

        private ReaderWriterLock rwLock = new ReaderWriterLock();

        public inFlowMessageListCacheList Cache
        {
            get
            {
                // Called before taking the reader lock, because TryInitializeCache acquires the
                // writer lock itself; -1 then waits without a time limit.
                TryInitializeCache();

                rwLock.AcquireReaderLock(-1);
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

        #endregion

        #region Methods

        public bool TryInitializeCache()
        {
            rwLock.AcquireReaderLock(-1);
            try
            {
                if (_cache != null) return false;
            }
            finally
            {
                rwLock.ReleaseReaderLock();
            }

            rwLock.AcquireWriterLock(-1);

            inFlowMessageListCacheList newCache;

            try
            {
                // Checked again under the writer lock, because another thread may have loaded the
                // cache between the reader lock's release and this point.
                if (_cache != null) return false;

                newCache = inFlowMessageListCacheList.GetinFlowMessageListList();
                _cache = newCache;
            }
            catch (Exception ex)
            {
                // On failure an empty list is stored, so later calls find a non-null cache and do
                // not retry; no update event is raised.
                log.Error("Error initializing cache", ex);
                _cache = inFlowMessageListCacheList.GetEmptyCache();

                //Fail silently in the hope that the data is not critical to loading the program
                return false;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            //Raise the update event
            RaiseUpdateEvent();

            return true;
        }

        /// <summary>
        /// Reloads even when a cache exists; if loading throws, the old cache stays and the
        /// exception reaches the caller.
        /// </summary>
        public void ForceInitializeCache()
        {
            rwLock.AcquireWriterLock(-1);
            try
            {
                inFlowMessageListCacheList newCache = inFlowMessageListCacheList.GetinFlowMessageListList();

                _cache = newCache;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            RaiseUpdateEvent();
        }


        #endregion

        #endregion

        #region Cache Updater

        private bool _OverrideSkipUpdate;
        public bool OverrideSkipUpdate
        {

            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }

        public void UpdateCacheAsync()
        {
            // Does nothing while OverrideSkipUpdate is true; otherwise the update runs on a
            // thread-pool thread, and TryUpdateCache only logs its errors.
            if (!OverrideSkipUpdate)
                System.Threading.ThreadPool.QueueUserWorkItem(TryUpdateCache);

        }

        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }

        public bool TryUpdateCache()
        {
            bool updateSuccessfull = false;

            try
            {
                updateSuccessfull = UpdateCache();
            }
            catch (Exception e)
            {
                log.Error("Error when trying to update inFlowMessageListCache in TryUpdateCache()", e);
            }

            return updateSuccessfull;
        }

        public bool UpdateCache()
        {
            bool cacheChanged = false;

            bool locked;
            try
            {
                // Probes with a zero timeout: if another thread holds the writer lock,
                // ReaderWriterLock throws ApplicationException and locked becomes true.
                rwLock.AcquireReaderLock(0);
                locked = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                locked = true;
            }

            if (locked)
            {
                // When the lock is busy, this waits until the holder releases it and returns false
                // without updating.
                rwLock.AcquireReaderLock(-1);
                rwLock.ReleaseReaderLock();

                return false;
            }

            rwLock.AcquireWriterLock(-1);

            try
            {
                // this.Cache takes the reader lock while this thread holds the writer lock, which
                // ReaderWriterLock allows for the writing thread.
                inFlowMessageListCacheList Cache = this.Cache;
                inFlowMessageListCacheList updatedCopy = Cache.GetUpdatedCache(out cacheChanged);

                if (cacheChanged)
                    _cache = updatedCopy;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (cacheChanged)
                RaiseUpdateEvent();

            return cacheChanged;
        }

        public void UpdateCacheLocal(inFlowMessageListCacheObject o)
        {
            bool cacheChanged = false;

            rwLock.AcquireWriterLock(-1);
            try
            {
                log.Debug("UpdateCacheLocal() START");

                inFlowMessageListCacheList Cache = this.Cache;

                // The single item is wrapped in a list and merged into the current cache; only a
                // changed result replaces the cache and raises the event.
                inFlowMessageListCacheList newCacheList = new inFlowMessageListCacheList(o);

                newCacheList = Cache.MergeLists(newCacheList, false, out cacheChanged);

                if (cacheChanged)
                    _cache = newCacheList;

                log.Debug("UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (cacheChanged)
                RaiseUpdateEvent();
        }

        public void UpdateCacheLocal(inFlowMessageList o)
        {
            UpdateCacheLocal(inFlowMessageListCacheObject.GetinFlowMessageListCacheObject(o));
        }

        #endregion

        #region Hooks

        protected virtual void DoCacheUpdated()
        {
        }

        #endregion


        #region Read from DB if not found
        
        /// <summary>
        /// Starts at DateTime.MinValue, so the first miss for a positive id triggers a refresh.
        /// </summary>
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

        public inFlowMessageListCacheObject GetObject(int id)
        {
            // Ids of zero or below are only looked up and never trigger a refresh.
            if (id <= 0)
            {
                if (Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
                    return null;
            }
            // For a missing positive id, a refresh runs only when more than
            // StaleCachePeriodSeconds have passed since the last miss; with a period of 60, a miss
            // at time t records t, and misses before t+60 return null without a refresh.
            if (!Cache.CacheLookup.ContainsKey(id) && DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
            {
                TryUpdateCache();
                if (!Cache.CacheLookup.ContainsKey(id))
                {
                    lastFailCheck = DateTime.Now;
                    return null;
                }
                else if (Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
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
        #endregion
    }
}
