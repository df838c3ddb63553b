using System;
using Renrenex.Rapid.Base;
using System.Threading;
using System.Reflection;
using Renrenex;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Lazily loaded, shared cache of payment terms guarded by a ReaderWriterLock. Changes replace
    /// the whole list reference, and weak subscribers are notified afterwards.
    /// </summary>
    public class GenPaymentTermsCacheListManager : ICacheListManager, ICacheUpdater
    {

        #region .NET Events
        /// <summary>
        /// Cache Updated Event
        /// </summary>
        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        #endregion

        #region Object Properties
        public Type ItemType
        {
            get { return typeof(PaymentTermsCacheObject); }
        }

        public string ValueMember
        {
            get { return "PaymentTermsId"; }
        }

        public string DisplayMember
        {
            get { return "Name"; }
        }

        private PaymentTermsCacheList _cache;
        #endregion

        #region Methods
        /// <summary>
        /// This is the only event handler, and should handle changes.
        /// Routine subscribes to other UpdateEvents.
        /// </summary>
        /// <param name="handler"></param>
        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }

        ReaderWriterLock rwLock = new ReaderWriterLock();

        private void RaiseUpdateEvent()
        {
            // DoCacheUpdated runs on the caller's thread. Subscribers are invoked on a thread pool
            // thread, so their handlers may run concurrently with the caller.
            DoCacheUpdated();
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncRaiseUpdateEvent));
        }

        private void AsyncRaiseUpdateEvent(object o)
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        #region Old Methods
        private DateTime lastFailCheck = DateTime.MinValue;
        #endregion
        #region Static/Class Methods
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        #region New Cache Properties
        /// <summary>
        /// Get the cache with a reader lock.
        /// If it is first time, it will call TryInitializeCache(). 
        /// </summary>
        public PaymentTermsCacheList Cache
        {
            get
            {
                // Initializing first means _cache is not null afterwards. The reader lock guards
                // only the read of the reference, not the caller's later use of the list.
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

        /// <summary>
        /// Get the cache as an ICacheList with a reader lock.
        /// If it is first time, it will call TryInitializeCache(). 
        /// </summary>
        public ICacheList CacheAsICacheList
        {
            get
            {
                return Cache;
            }
        }
        #endregion

        #region New Cache Methods
        /// <summary>
        /// Initialize the cache on first run.
        /// Will return immediately with no locks if cache is already initialized.
        /// May lock for read and write if it is the first time it was called.
        /// </summary>
        public bool TryInitializeCache()
        {
            // The first check is a cheap read. It is repeated under the writer lock because
            // another thread may load the cache between the two locks.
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

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                try
                {
                    if (_cache != null)
                        return false;

                    PaymentTermsCacheList list = PaymentTermsCacheList.GetPaymentTermsList();
                    _cache = list;
                }
                catch (Exception e)
                {
                    // An empty cache is installed so later reads do not retry the load on every
                    // access. False is returned and no update event is raised.
                    log.Error("Error initializing cache", e);

                    _cache = PaymentTermsCacheList.GetEmptyCache();
                    return false;
                }
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            // The event is raised outside the lock, so handlers that read Cache are not blocked.
            RaiseUpdateEvent();
            return true;
        }

        /// <summary>
        /// This method forcibly initializes the cache, and Raises UpdateEvent
        /// </summary>
        public void ForceInitializeCache()
        {
            // Unlike TryInitializeCache, errors propagate here, and the event is raised after
            // every successful reload.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                //Get a entirely new copy.
                PaymentTermsCacheList list = PaymentTermsCacheList.GetPaymentTermsList();
                _cache = list;
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            RaiseUpdateEvent();
        }

        bool _OverrideSkipUpdate;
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
        /// Tries to update the cache and raise UpdateEvent in a new thread.
        /// Essentially runs TryUpdateCache() on a new thread.
        /// </summary>
        public void UpdateCacheAsync()
        {
            // The flag suppresses only asynchronous refreshes. Direct UpdateCache calls still run.
            if (OverrideSkipUpdate == false)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(TryUpdateCache));
            }
        }

        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }

        /// <summary>
        /// Tries to update the cache; will not fail on error.
        /// </summary>
        /// <returns></returns>
        public bool TryUpdateCache()
        {
            bool updated = false;
            try
            {
                updated = UpdateCache();
            }
            catch (Exception e)
            {
                log.Error("Error when trying to update PaymentTermsCache in TryUpdateCache()", e);
            }
            return updated;
        }

        /// <summary>
        /// Updates the cache if there are changes.  Return true if changes were made.
        /// </summary>
        /// <returns></returns>
        public bool UpdateCache()
        {
            bool hasUpdates = false;

            //This is just to see if there is already a write lock on this.
            //That would mean that somebody is updating it.
            //If so, we just want to wait until they are done and then return false (so no events are raised).
            bool reentranceFailed;
            try
            {
                rwLock.AcquireReaderLock(0);
                reentranceFailed = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch (ApplicationException)
            {
                reentranceFailed = true;
            }

            if (reentranceFailed)
            {
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();

                return false;
            }

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Reading Cache while holding the writer lock works because ReaderWriterLock lets
                // the writer-lock owner take reader locks.
                PaymentTermsCacheList updatedList = Cache;
                var newCache = updatedList.GetUpdatedCache(out hasUpdates);

                // The reference is replaced only when something changed, so a refresh with no
                // changes raises no event.
                if (hasUpdates == true)
                    _cache = newCache;

            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (hasUpdates == true)
                RaiseUpdateEvent();

            return hasUpdates;
        }

        public void UpdateCacheLocal(PaymentTermsCacheObject o)
        {
            bool updated = false;

            rwLock.AcquireWriterLock(Timeout.Infinite);
            try
            {
                log.Debug("UpdateCacheLocal() START");
                PaymentTermsCacheList updatedList = Cache;
                // The single object is wrapped in a list and merged into the current cache.
                PaymentTermsCacheList newCache = new PaymentTermsCacheList(o);

                newCache = updatedList.MergeLists(newCache, false, out updated);

                if (updated == true)
                    _cache = newCache;

                log.Debug("UpdateCacheLocal() START");
            }
            finally
            {
                rwLock.ReleaseWriterLock();
            }

            if (updated == true)
                RaiseUpdateEvent();
        }

        public void UpdateCacheLocal(PaymentTerms o)
        {
            UpdateCacheLocal(PaymentTermsCacheObject.GetPaymentTermsCacheObject(o));
        }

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

        public PaymentTermsCacheObject GetObject(int id)
        {
            // Ids of zero or below are only looked up and never trigger a database refresh.
            if (id <= 0)
            {
                if (Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
                    return null;
            }
            else
            {
                // A missing positive id triggers at most one refresh per StaleCachePeriodSeconds.
                // With a 30-second period, repeated misses within 30 s of a failed refresh return
                // null without querying again.
                if (!Cache.CacheLookup.ContainsKey(id) &&
                    (DateTime.Now - lastFailCheck) > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
                {
                    //If we can't find the person, try an update.

                    TryUpdateCache();

                    //Check again, and give up if it still doesn't exist
                    if (!Cache.CacheLookup.ContainsKey(id))
                    {
                        // The time of the miss is recorded so that unknown ids do not cause a
                        // refresh on every lookup.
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

        protected virtual void DoCacheUpdated()
        {
            //write custom code here
        }
        #endregion
    }
}
