using Csla;
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {

    /// <summary>Class to manage the cache list.</summary>
    public class GenCustomerListCacheListManager : ICacheListManager, ICacheUpdater {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        /// <summary>
        /// Readers share this lock; loading and updating _cache take it exclusively.
        /// </summary>
        private ReaderWriterLock rwLock = new ReaderWriterLock();
        /// <summary>
        /// Starting at MinValue means the first miss in GetObject always refreshes.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;
        private CustomerListCacheList _cache;
        private bool _OverrideSkipUpdate = false;

        /// <inheritdoc />
        public Type ItemType {
            get { return typeof(CustomerListCacheObject); }
        }

        /// <inheritdoc />
        public string ValueMember {
            get { return "CustomerId"; }
        }

        /// <inheritdoc />
        public string DisplayMember {
            get { return "Name"; }
        }

        /// <inheritdoc />
        public void WeakSubscribe(EventHandler handler) {
            cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// DoCacheUpdated runs synchronously on the caller's thread; WeakSubscribe handlers run
        /// later on a thread-pool thread and must marshal to the UI thread themselves.
        /// </summary>
        private void RaiseUpdateEvent() {
            DoCacheUpdated();
            ThreadPool.QueueUserWorkItem(new WaitCallback(AsyncRaiseUpdateEvent));
        }

        private void AsyncRaiseUpdateEvent(Object o) {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Gets the cache.</summary>
        /// <remarks>Try to ensure that the cache in the database is up to date before calling this method, if you can!</remarks>
        public CustomerListCacheList Cache {
            get {
                // The first read loads the list from the database.
                TryInitializeCache();
                rwLock.AcquireReaderLock(Timeout.Infinite);
                try {
                    // A caller keeps this list reference; later updates install a new list rather
                    // than changing this one.
                    return _cache;
                }
                finally {
                    rwLock.ReleaseReaderLock();
                }
            }
        }

        /// <summary>Gets the cache as the non-generic ICacheList type.</summary>
        /// <remarks>Try to ensure that the cache in the database is up to date before calling this method, if you can!</remarks>
        public ICacheList CacheAsICacheList {
            get { return Cache; }
        }

        /// <summary>Reinitializes the cache if it doesn't already exist. Returns true if reinitialization was performed, false if not or if there was an error.</summary>
        public bool TryInitializeCache() {
            // Once any list is present, even the empty fallback, this returns false without the
            // writer lock.
            rwLock.AcquireReaderLock(Timeout.Infinite);
            try {
                if(_cache != null)
                    return false;
            }
            finally {
                rwLock.ReleaseReaderLock();
            }
            rwLock.AcquireWriterLock(Timeout.Infinite);
            CustomerListCacheList newList;
            try {
                // Rechecked because another thread may have loaded the list while no lock was
                // held.
                if(_cache != null)
                    return false;

                newList = CustomerListCacheList.GetCustomerListList();
                _cache = newList;
            }
            catch(Exception ex) {
                log.Error("Error initializing cache", ex);
                // An empty list is installed on failure so reads do not retry the load each time;
                // ForceInitializeCache or a successful UpdateCache replaces it. No event is
                // raised.
                _cache = CustomerListCacheList.GetEmptyCache();
                return false;
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
            // Raised outside the lock so handlers reading Cache are not held up.
            RaiseUpdateEvent();
            return true;
        }

        /// <summary>(Re)initializes the cache.</summary>
        public void ForceInitializeCache() {
            rwLock.AcquireWriterLock(Timeout.Infinite);
            CustomerListCacheList newList;
            try {
                // A load error propagates to the caller, and the old list remains because _cache
                // is assigned only after a successful load.
                newList = CustomerListCacheList.GetCustomerListList();
                _cache = newList;
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
            RaiseUpdateEvent();
        }

        /// <inheritdoc />
        public bool OverrideSkipUpdate {
            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }

        /// <inheritdoc />
        public void UpdateCacheAsync() {
            //the reason for all this wackiness is that the static method ThreadPool.QueueUserWorkItem()
            //takes a delegate method that has one input parameter of type Object, and there is no Close()
            //method I know of that takes an Object (since I'm afraid to mess with the C# code), so the
            //public (for external access) method UpdateCacheAsync() can't be the one passed to
            //QueueUserWorkItem()
            if(!OverrideSkipUpdate) {
                // TryUpdateCache logs errors on the pool thread; an exception left unhandled there
                // would end the process.
                ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(TryUpdateCache));
            }
        }

        /// <summary>Private method that is required to pass as a WaitCallback parameter in <see cref="UpdateCacheAsync"/>.</summary>
        /// <param name="state">Parameter, unused.</param>
        private void TryUpdateCache(Object state) {
            TryUpdateCache();
        }

        /// <summary>Attempts to update the cache.</summary>
        /// <returns>Returns true if an update was actually performed.</returns>
        /// <remarks>Returns false and logs the exception if an error occurs.</remarks>
        public bool TryUpdateCache() {
            bool tmp = false;
            try {
                tmp = UpdateCache();
            }
            catch(Exception e) {
                log.Error("Error when trying to update CustomerListCache in TryUpdateCache()", e);
            }
            return tmp;
        }

        /// <summary>Updates the cache from the database in a thread-safe manner.</summary>
        /// <returns>Returns true if an update was actually performed.</returns>
        public bool UpdateCache() {
            bool updated = false;
            bool locked;
            try {
                rwLock.AcquireReaderLock(0);
                locked = !rwLock.IsReaderLockHeld;
                rwLock.ReleaseReaderLock();
            }
            catch(ApplicationException) {
                locked = true;
            }
            if(locked) {
                rwLock.AcquireReaderLock(Timeout.Infinite);
                rwLock.ReleaseReaderLock();
                return false;
            }

            // Held across the database call, so Cache readers wait for the new list.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try {
                // The writer thread may take the reader lock inside Cache, so this does not block;
                // it also does the first load if none has happened.
                CustomerListCacheList current = this.Cache;
                CustomerListCacheList newList = current.GetUpdatedCache(out updated);
                if(updated) {
                    _cache = newList; //old list should be disposed by the garbage collector since it's private
                }
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
            if(updated)
                RaiseUpdateEvent();
            return updated;
        }

        private DateTime LastFailCheck {
            get { lock(this) { return lastFailCheck; } }
            set { lock(this) { lastFailCheck = value; } }
        }

		/// <summary>Get the object from the cache that matches the ID value, if one exists.</summary>
		/// <param name="id">ID of the object.</param>
        public CustomerListCacheObject GetObject(int id) {
            // Ids of zero or less never cause a database refresh.
            if(id <= 0) {
                if(Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
                    return null;
            }
            //if we haven't already checked Constants.StaleCachePeriodSeconds seconds
            //and update failed to retrieve the object from the standard list, then
            //check for an update in case someone inserted the entity while we were
            //holding the lock on the list that prevented us from seeing it during
            //the last update
            //ideally we would want this to run only if the next update call would be able to tell that
            //it needed to retrieve the object, but we can't do that at present
            if(!Cache.CacheLookup.ContainsKey(id) && (DateTime.Now - lastFailCheck) > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds)) {
                // With a 60-second period, a miss at t=0 that survives this refresh suppresses
                // refreshes for every missing id until t=60 s.
                TryUpdateCache();
                if(!Cache.CacheLookup.ContainsKey(id)) {
                    lastFailCheck = DateTime.Now;
                    return null;
                }
                else {
                    if(Cache.CacheLookup.ContainsKey(id))
                        return Cache.CacheLookup[id];
                    else
                        return null;
                }
            }
            else {
                if(Cache.CacheLookup.ContainsKey(id))
                    return Cache.CacheLookup[id];
                else
                    return null;
            }
        }

		/// <summary>Override to fire an event for any methods that use the cache without using explicit event
		/// subscriptions. Will be fired immediately, when the cache is loaded or updated.
		/// PLEASE NOTE: YOU <i>MUST</i> REMOVE ANY EVENT SUBSCRIPTIONS YOU MAKE  TO THIS EVENT YOURSELF.</summary>
		protected virtual void DoCacheUpdated() { }
    }
}
