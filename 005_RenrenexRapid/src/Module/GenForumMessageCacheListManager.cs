/*
 * Keeps one shared ForumMessageCacheList, loads it on first read and swaps in newer lists as they
 * are built. Two locks cooperate: updateLock lets one load or refresh run at a time, and readLock
 * guards only the swap of the _cache reference, so readers are not held up by a slow database
 * load. Every change that installs a new list calls RaiseUpdateEvent, which hands the subscriber
 * call to a thread-pool thread. GetObject serves id lookups and, for positive ids not in the list,
 * runs a synchronous refresh, which it skips within StaleCachePeriodSeconds after a refresh that
 * still missed.
 */
using System;
using System.Threading;
using log4net;
using System.Reflection;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class GenForumMessageCacheListManager : ICacheListManager, ICacheUpdater
    {
        /// <summary>
        /// Held for the whole time a new list is built, from the database or from GetUpdatedCache,
        /// so only one builder runs at a time.
        /// </summary>
        protected object updateLock                         = new object();
        /// <summary>
        /// Held only for the moment _cache is read or replaced, never during a database call.
        /// </summary>
        protected object readLock                           = new object();
        private static readonly ILog log                    = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        public Type ItemType {
            get { return typeof( ForumMessageCacheObject ); }
        }

        /// <summary>
        /// ItemType, ValueMember and DisplayMember tell list binding that items are
        /// ForumMessageCacheObject, keyed by ForumMessageId and shown by Subject.
        /// </summary>
        public String ValueMember {
            get { return "ForumMessageId"; }
        }

        public String DisplayMember {
            get { return "Subject"; }
        }

        private event EventHandler cacheUpdated;
        public event EventHandler CacheUpdatedEvent
        {
            // Synchronized accessors lock the instance itself, so adds and removes from different
            // threads do not lose each other's handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { cacheUpdated += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { cacheUpdated -= value; }
        }

        /// <summary>
        /// Goes through CacheUpdatedEvent, so the handler is added just as with a direct += on that
        /// event.
        /// </summary>
        public void WeakSubscribe( EventHandler handler ) {
            CacheUpdatedEvent += handler;
        }

        /// <summary>
        /// Only checks that someone is subscribed. The handlers run later on a pool thread, so the
        /// thread that changed the cache does not wait for them.
        /// </summary>
        private void RaiseUpdateEvent()
        {
            EventHandler handler = cacheUpdated;
            if (handler != null) {
                ThreadPool.QueueUserWorkItem( new WaitCallback( AsyncRaiseUpdateEvent ) );
            }
        }

        private void AsyncRaiseUpdateEvent( object o ) {
            // Reads the delegate again because subscribers can change between queueing and
            // running. The local copy keeps the null check and the call on the same delegate.
            EventHandler handler = cacheUpdated;
            if (handler != null) {
                handler( this, new EventArgs() );
            }
        }

        #region CacheList

        private ForumMessageCacheList _cache;
        /// <summary>
        /// Triggers the lazy first load, then returns whatever list is current. A caller keeps the
        /// list it received even if a later refresh swaps _cache.
        /// </summary>
        public ForumMessageCacheList Cache
        {
            get {
                TryInitializeCache();
                using( TimedLock.Lock( readLock ) ) {
                    return _cache;
                }
            }
        }

        public ICacheList CacheAsICacheList
        {
            get {
                return this.Cache;
            }
        }

        /// <summary>
        /// Returns false without loading or raising the event when a list already exists. Otherwise
        /// it loads under updateLock, returns true on success, and raises the event in both the
        /// success and the failure case.
        /// </summary>
        public bool TryInitializeCache() {
            bool cacheInit;
            using( TimedLock.Lock( readLock ) ) {
                cacheInit = (_cache == null);
            }
            if (!cacheInit) {
                return false;
            }

            ForumMessageCacheList newCacheList;
            using( TimedLock.Lock( updateLock ) ) {
                try {
                    newCacheList = ForumMessageCacheList.GetForumMessageList();
                    using( TimedLock.Lock( readLock ) ) {
                        _cache = newCacheList;
                        cacheInit = true;
                    }
                } catch (Exception ex) {
                    // On failure an empty list is installed. _cache is then non-null, so later
                    // Cache reads do not retry the load on every access, and the method returns
                    // false.
                    log.Error( "Error initializing the ForumMessageCache", ex );
                    using( TimedLock.Lock( readLock ) ) {
                        _cache = ForumMessageCacheList.GetEmptyCache();
                    }
                    cacheInit = false;
                }
            }
            RaiseUpdateEvent();
            return cacheInit;
        }

        /// <summary>
        /// Reloads even when a list exists. Unlike TryInitializeCache, an exception from
        /// GetForumMessageList propagates, and the old list stays in place because _cache is
        /// assigned only after a successful load.
        /// </summary>
        public void ForceInitializeCache() {
            ForumMessageCacheList cacheList;
            using( TimedLock.Lock( updateLock ) ) {
                cacheList = ForumMessageCacheList.GetForumMessageList();
                using( TimedLock.Lock( readLock ) ) {
                    _cache = cacheList;
                }
            }
            RaiseUpdateEvent();
        }
        #endregion

        #region Cache Updating

        private bool _OverrideSkipUpdate = false;
        public bool OverrideSkipUpdate
        {
            get { return _OverrideSkipUpdate; }
            set { _OverrideSkipUpdate = value; }
        }

        /// <summary>
        /// When OverrideSkipUpdate is true, only this queued path is skipped. Direct calls to
        /// TryUpdateCache or UpdateCache still refresh.
        /// </summary>
        public void UpdateCacheAsync()
        {
            if (!OverrideSkipUpdate) {
                ThreadPool.QueueUserWorkItem( new WaitCallback( TryUpdateCache ) );
            }
        }

        /// <summary>
        /// Matches the WaitCallback signature for the thread pool and ignores its state argument.
        /// </summary>
        private void TryUpdateCache( Object state )
        {
            TryUpdateCache();
        }

        /// <summary>
        /// Turns any exception from UpdateCache into a logged error and a false result.
        /// </summary>
        public bool TryUpdateCache() {
            bool success = false;
            try {
                success = UpdateCache();
            } catch (Exception ex) {
                log.Error( "Error when trying to update ForumMessageCache in TryUpdateCache()", ex );
            }
            return success;
        }

        /// <summary>
        /// Returns true only when GetUpdatedCache reported a change and the new list was installed.
        /// A thread that finds a refresh already running waits for it to end, then returns false
        /// without refreshing a second time.
        /// </summary>
        public bool UpdateCache() {
            bool success = false;
            //
            // update cache
            //
            if (Monitor.TryEnter( updateLock )) {
                bool updated = false;
                try {
                    ForumMessageCacheList currentCache = this.Cache;
                    // GetUpdatedCache builds a candidate list and reports through updated whether
                    // anything differed. The candidate is discarded when nothing changed.
                    ForumMessageCacheList newCache = currentCache.GetUpdatedCache( out updated );
                    if (updated) {
                        using( TimedLock.Lock( readLock ) ) {
                            _cache = newCache;
                            success = true;
                        }
                    }
                } finally {
                    Monitor.Exit( updateLock );
                }
                // The event is raised after updateLock is released, so subscribers reading Cache
                // are not blocked by this refresh.
                if (updated) {
                    RaiseUpdateEvent();
                }
            }
            else { // If the cache is already being updated, lock again but don't do any updates, then return
                // Blocks until the running refresh finishes, so the caller returns after the newer
                // list is in place.
                using( TimedLock.Lock( updateLock ) ) {
                    // Do nothing, just lock to make sure the update is done
                }
            }
            return success;
        }

        /// <summary>
        /// Merges one object into the current list through MergeLists with false as its second
        /// argument. It replaces the list and raises the event only when the merge reports a
        /// change. Calls are serialized on the instance lock rather than on updateLock.
        /// </summary>
        public void UpdateCacheLocal( ForumMessageCacheObject o ) {
            using( TimedLock.Lock( this ) ) {
                log.Debug( "UpdateCacheLocal() START" );
                ForumMessageCacheList currentCache = this.Cache;
                ForumMessageCacheList updatedCache = new ForumMessageCacheList(o);
                bool changed = false;

                updatedCache = currentCache.MergeLists( updatedCache, false, out changed );
                if (changed) {
                    _cache = updatedCache;
                    RaiseUpdateEvent();
                }
                log.Debug( "UpdateCacheLocal() START" );
            }
        }

        public void UpdateCacheLocal( ForumMessage o ) {
            // Converts the ForumMessage to its cache form first, then merges it as above.
            UpdateCacheLocal( ForumMessageCacheObject.GetForumMessageCacheObject( o ) );
        }
        #endregion


        #region Access functions
        /// <summary>
        /// Time of the last lookup whose refresh still missed. It starts at MinValue, so the first
        /// miss for a positive id always refreshes.
        /// </summary>
        private DateTime lastFailCheck = DateTime.MinValue;
        private DateTime LastFailCheck 
        {
            get { lock (this) { return lastFailCheck; } }
            set { lock (this) { lastFailCheck = value; } }
        }

        public ForumMessageCacheObject GetObject( int id ) {
            // Ids of zero or below are only looked up and never trigger a refresh.
            if (id <= 0) {
                if (this.Cache.CacheLookup.ContainsKey( id )) {
                    return this.Cache.CacheLookup[ id ];
                } else {
                    return null;
                }
            }
            // Example: with a period of 60 seconds, a miss at time T whose refresh also misses
            // sets lastFailCheck to T. Misses before T+60 s then return null at once, without a
            // database round trip.
            if (!this.Cache.CacheLookup.ContainsKey( id )
                && DateTime.Now - lastFailCheck > new TimeSpan( 0, 0, Constants.StaleCachePeriodSeconds )) {
                TryUpdateCache();
                // Each Cache read picks up the list that is current at that moment, so this check
                // sees the list installed by the refresh above.
                if (!this.Cache.CacheLookup.ContainsKey( id )) {
                    lastFailCheck = DateTime.Now;
                    return null;
                }
                if (this.Cache.CacheLookup.ContainsKey( id )) {
                    return this.Cache.CacheLookup[ id ];
                } else {
                    return null;
                }
            } else {
                if (this.Cache.CacheLookup.ContainsKey( id )) {
                    return this.Cache.CacheLookup[ id ];
                } else {
                    return null;
                }
            }
        }
        #endregion
    }
}
