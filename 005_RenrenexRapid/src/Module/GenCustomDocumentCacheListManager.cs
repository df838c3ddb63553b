using Csla;
using System;
using System.Data.SqlClient;
using System.Threading;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {

    /// <summary>Class to manage the cache list.</summary>
    public class GenCustomDocumentCacheListManager : ICacheListManager, ICacheUpdater {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        /// <summary>
        /// One lock guards _cache: readers share it, while loads and updates take it exclusively.
        /// </summary>
        private ReaderWriterLock rwLock = new ReaderWriterLock();
        /// <summary>
        /// MinValue makes the first miss in GetObject always trigger a refresh.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;
        private CustomDocumentCacheList _cache;
        private bool _OverrideSkipUpdate = false;

        /// <inheritdoc />
        public Type ItemType {
            get { return typeof(CustomDocumentCacheObject); }
        }

        /// <inheritdoc />
        public string ValueMember {
            get { return "CustomDocumentId"; }
        }

        /// <inheritdoc />
        public string DisplayMember {
            get { return "DocumentName"; }
        }

        /// <inheritdoc />
        public void WeakSubscribe(EventHandler handler) {
            cacheUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// DoCacheUpdated runs on the calling thread before this returns; handlers added with
        /// WeakSubscribe run later from a thread-pool work item, so Windows Forms handlers must
        /// marshal to the UI thread themselves.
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
        public CustomDocumentCacheList Cache {
            get {
                // Loads the list on first use, so the first read may hit the database.
                TryInitializeCache();
                rwLock.AcquireReaderLock(Timeout.Infinite);
                try {
                    // Returns the current list reference; a later update swaps in a new list, and
                    // a caller holding this one keeps the old contents.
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
            // Fast path: once any list exists, including the empty fallback, this returns false
            // without taking the writer lock.
            rwLock.AcquireReaderLock(Timeout.Infinite);
            try {
                if(_cache != null)
                    return false;
            }
            finally {
                rwLock.ReleaseReaderLock();
            }
            rwLock.AcquireWriterLock(Timeout.Infinite);
            CustomDocumentCacheList newList;
            try {
                // Checked again because another thread may have loaded the list between releasing
                // the reader lock and getting the writer lock.
                if(_cache != null)
                    return false;

                newList = CustomDocumentCacheList.GetCustomDocumentList();
                _cache = newList;
            }
            catch(Exception ex) {
                log.Error("Error initializing cache", ex);
                // On failure an empty list is installed, so later reads stop retrying the load;
                // only ForceInitializeCache or a successful UpdateCache replaces it. No event is
                // raised in this case.
                _cache = CustomDocumentCacheList.GetEmptyCache();
                return false;
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
            // Raised after the writer lock is released, so handlers reading Cache on other threads
            // are not held up.
            RaiseUpdateEvent();
            return true;
        }

        /// <summary>(Re)initializes the cache.</summary>
        public void ForceInitializeCache() {
            rwLock.AcquireWriterLock(Timeout.Infinite);
            CustomDocumentCacheList newList;
            try {
                // No catch here: a load error reaches the caller, and the previous list stays in
                // place because the assignment follows the load.
                newList = CustomDocumentCacheList.GetCustomDocumentList();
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
                // Errors on the pool thread are caught and logged by TryUpdateCache; an unhandled
                // exception on a thread-pool thread would end the process.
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
                log.Error("Error when trying to update CustomDocumentCache in TryUpdateCache()", e);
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

            // The writer lock is held across the database call, so readers of Cache wait until the
            // new list is in place.
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try {
                // ReaderWriterLock lets the thread holding the writer lock take the reader lock
                // inside Cache, so this nested read does not block. If no list exists yet, this
                // also performs the first load.
                CustomDocumentCacheList current = this.Cache;
                CustomDocumentCacheList newList = current.GetUpdatedCache(out updated);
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

        /// <summary>Updates the cache from with the given unsaved business object.</summary>
        /// <param name="o">Business object.</param>
        public void UpdateCacheLocal(CustomDocumentCacheObject o) {
            bool updated = false;
            rwLock.AcquireWriterLock(Timeout.Infinite);
            try {
                log.Debug("UpdateCacheLocal() START");
                CustomDocumentCacheList current = this.Cache;
                CustomDocumentCacheList newList = new CustomDocumentCacheList(o);
                // The single object is merged against the current list; the cache is replaced and
                // the event fires only if the merge reports a change.
                newList = current.MergeLists(newList, false, out updated);
                if(updated) {
                    _cache = newList;
                }
                log.Debug("UpdateCacheLocal() START");
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
            if(updated)
                RaiseUpdateEvent();
        }

        /// <summary>Updates the cache from with the given unsaved business object.</summary>
        /// <param name="o">Business object.</param>
        public void UpdateCacheLocal(CustomDocument o) {
            UpdateCacheLocal(CustomDocumentCacheObject.GetCustomDocumentCacheObject(o));
        }

        private DateTime LastFailCheck {
            get { lock(this) { return lastFailCheck; } }
            set { lock(this) { lastFailCheck = value; } }
        }

		/// <summary>Get the object from the cache that matches the ID value, if one exists.</summary>
		/// <param name="id">ID of the object.</param>
        public CustomDocumentCacheObject GetObject(int id) {
            // Ids of zero or less are only looked up and never trigger a database refresh.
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
                // With a period of 60 seconds, a miss at t=0 that still misses after this refresh
                // stops further refreshes for any missing id until t=60 s; hits never wait.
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
