using System;
using System.Threading;
using System.Reflection;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module 
{
  /// <summary>
  /// Holds one ReceivingAddressCacheList behind a ReaderWriterLock. Changes always replace the
  /// _cache reference under the writer lock and never edit the list in place, so a reader keeps a
  /// consistent list even after a swap.
  /// </summary>
  public class GenReceivingAddressCacheListManager : ICacheListManager, ICacheUpdater
  {
    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
    private ReaderWriterLock rwLock = new ReaderWriterLock();
    private ReceivingAddressCacheList _cache;
    private bool _OverrideSkipUpdate;
    private DateTime lastFailCheck = DateTime.MinValue;
    
    public Type ItemType { get { return typeof(ReceivingAddressCacheObject); } }
    /// <summary>
    /// ValueMember and DisplayMember name properties of ReceivingAddressCacheObject as strings, so
    /// renaming those properties means changing these too.
    /// </summary>
    public string ValueMember { get { return "ReceivingAddressId"; } }
    public string DisplayMember { get { return "Name"; } }

    /// <summary>
    /// Subscribes an event handler to receive a notification when the cache is updated.
    /// The notification will always come on a ThreadPool thread.
    /// </summary>
    /// <param name="handler">The event handler to call when the cache is updated.</param>
    public void WeakSubscribe(EventHandler handler) {
      cacheUpdatedEvent.AddHandler(handler);
    }
    
    /// <summary>
    /// DoCacheUpdated runs synchronously on the thread that changed the cache. Subscribers are
    /// queued to the thread pool, so a slow handler never delays the writer.
    /// </summary>
    private void RaiseUpdateEvent() {
      DoCacheUpdated();
      ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
    }
    private void AsyncRaiseUpdateEvent(object o) {
      cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The cache is thread-safe, though no locking is performed on what you get returned;
    /// just because one thread was just returned a cache doesn't mean that the next line
    /// can use that cache safely because another thread might have updated the cache
    /// between those two lines.  In most cases this is fine, but sometimes may require
    /// external locking to ensure safe operation.  (The cache is thread-safe so that no
    /// internal calls will ever be made on unsafe caches (or deadlock issues), but just 
    /// because an internal call will work and recognize the cache from a different thread 
    /// doesn't mean that the next thing that the original thread does (perhaps with the 
    /// result of that internal call) will be in the context of that same cache and so 
    /// may have different results than expected.  This issue only comes into play when 
    /// the cache changes between two lines (which is not too common).)
    /// The cache being a strong consistency usually makes plenty of sense, and 
    /// freshness becomes an issue of transaction isolation.  Thus if you are 
    /// worried about dealing with the freshness issue in a single thread, the solutions 
    /// are the same as doing it for multiple threads, and there is no need to 
    /// deal specifically with single-threaded freshness.
    /// </summary>
    public ReceivingAddressCacheList Cache { 
      get { 
        TryInitializeCache();
        rwLock.AcquireReaderLock(Timeout.Infinite);
        try {
          return _cache;
        } finally { rwLock.ReleaseReaderLock(); }
      }
    }

    public ICacheList CacheAsICacheList { get { return Cache; } }

    /// <summary>
    /// Double-checked initialisation: the cheap reader check handles the usual case. The check is
    /// repeated under the writer lock because another thread may build the cache between releasing
    /// the reader lock and getting the writer lock.
    /// </summary>
    public bool TryInitializeCache() {
      rwLock.AcquireReaderLock(Timeout.Infinite);
      try {
        if(_cache != null) return false;
      }
      finally { rwLock.ReleaseReaderLock(); }
      
      rwLock.AcquireWriterLock(Timeout.Infinite);
      try {
        if(_cache != null) return false;
        ReceivingAddressCacheList newCache = ReceivingAddressCacheList.GetReceivingAddressList();
        _cache = newCache;
      } 
      catch(Exception e) {
        log.Error("Error initializing cache", e);
        _cache = ReceivingAddressCacheList.GetEmptyCache();
        return false;
      }
      finally { rwLock.ReleaseWriterLock(); }
      
      // Raised after the writer lock is released, so DoCacheUpdated overrides can read Cache
      // without holding the lock.
      RaiseUpdateEvent();
      return true;
    }

    /// <summary>
    /// Reloads whether or not a cache exists. A load failure propagates, leaves _cache unchanged
    /// and raises no event.
    /// </summary>
    public void ForceInitializeCache() {
      rwLock.AcquireWriterLock(Timeout.Infinite);
      try {
        ReceivingAddressCacheList newCache = ReceivingAddressCacheList.GetReceivingAddressList();
        _cache = newCache;
      } finally { rwLock.ReleaseWriterLock(); }
      RaiseUpdateEvent();
    }

    public bool OverrideSkipUpdate {
      get { return _OverrideSkipUpdate; }
      set { _OverrideSkipUpdate = value; }
    }
    /// <summary>
    /// OverrideSkipUpdate blocks only this background path. TryUpdateCache and UpdateCache still
    /// run when called directly.
    /// </summary>
    public void UpdateCacheAsync() {
      if(OverrideSkipUpdate) return;
      ThreadPool.QueueUserWorkItem(TryUpdateCache);
    }
    private void TryUpdateCache(object state) {
      TryUpdateCache();
    }
    public bool TryUpdateCache() {
      bool updated = false;
      try {
        updated = UpdateCache();
      } catch(Exception e) {
        log.Error("Error when trying to update ReceivingAddressCache in TryUpdateCache()", e);
      }
      return updated;
    }
    public bool UpdateCache() {
      bool updated = false;
      
      // If there are threads writing or waiting to write, don't bother trying to update the cache
      // as this indicates that presumably a thread has just updated the cache, and that that new
      // cache could be out of date before we can get as far as updating the cache.
      // A timeout of this zero-wait probe counts as such a writer.
      bool canGetCache;
      try {
        rwLock.AcquireReaderLock(0);
        canGetCache = rwLock.IsReaderLockHeld;
        rwLock.ReleaseReaderLock();
      } catch(ApplicationException) {
        canGetCache = false;
      }
      if(!canGetCache) {
        rwLock.AcquireReaderLock(Timeout.Infinite);
        rwLock.ReleaseReaderLock();
        return false;
      }
      
      // Reading Cache while holding the writer lock works because ReaderWriterLock lets the writer
      // thread take reader locks.
      rwLock.AcquireWriterLock(Timeout.Infinite);
      try {
        ReceivingAddressCacheList currCache = Cache;
        ReceivingAddressCacheList newCache = currCache.GetUpdatedCache(out updated);
        // _cache is swapped, and the event raised, only when GetUpdatedCache reports a change.
        if(updated) _cache = newCache;
      } finally { rwLock.ReleaseWriterLock(); }
      
      if(updated) RaiseUpdateEvent();
      return updated;
    }

    /// <summary>
    /// Will merge a single ReceivingAddress object (or other type in a derived class) 
    /// into the cache.  Does no checking to see that the object is valid.  In 
    /// particular, the cheking that the object is appropriate to be in the cache
    /// as per the cache retrieval criteria is left up to the caller (for example,
    /// you don't want to update the cache with records that have been deleted, 
    /// though you should treat a situation like that as a deletion of that
    /// record from the cache (not via this method, however)).
    /// Records in the the cache with the same primary key id value will be
    /// overwritten with the record that you pass in.  If that results in this cache
    /// being different in some way, the cached master list will also be updated to 
    /// contain the passed in record and the cache update event will be raised.
    /// </summary>
    /// <param name="o">The record to update (pass the master record if you are 
    /// updating a derived class cached object).</param>
    public void UpdateCacheLocal(ReceivingAddressCacheObject o) {
      bool updated = false;
      
      rwLock.AcquireWriterLock(Timeout.Infinite);
      try {
        log.Debug("UpdateCacheLocal() START");
        ReceivingAddressCacheList currCache = Cache;
        // The single object is wrapped in a one-item list so the normal merge can overwrite the
        // entry with the same id.
        ReceivingAddressCacheList objCache = new ReceivingAddressCacheList(o);
        ReceivingAddressCacheList newCache = currCache.MergeLists(objCache, false, out updated);
        if(updated) _cache = newCache;
        log.Debug("UpdateCacheLocal() START");
      } finally { rwLock.ReleaseWriterLock(); }
      
      if(updated) RaiseUpdateEvent();
    }

    /// <summary>
    /// Calls UpdatedCachedLocal(ReceivingAddressCacheObject) with the cache object
    /// retrieved from the passed in business object.
    /// </summary>
    /// <param name="o">The ReceivingAddress to use to update the cache with.</param>
    public void UpdateCacheLocal(ReceivingAddress o) {
      UpdateCacheLocal(ReceivingAddressCacheObject.GetReceivingAddressCacheObject(o));
    }

    private DateTime LastFailCheck {
      get { lock(this) { return lastFailCheck; } }
      set { lock(this) { lastFailCheck = value; } }
    }
    /// <summary>
    /// Ids of zero or below are answered from the cache only and never trigger a database refresh.
    /// </summary>
    public ReceivingAddressCacheObject GetObject(int id) {
      if(id <=0 ) {
        if(Cache.CacheLookup.ContainsKey(id)) return Cache.CacheLookup[id];
        else return null;
      }
      // A miss on a positive id refreshes at most once per Constants.StaleCachePeriodSeconds after
      // a failed lookup. With a period of 60, a miss 30 seconds after a failed refresh returns
      // null without a refresh. lastFailCheck starts at DateTime.MinValue, so the first miss
      // always refreshes.
      if(!Cache.CacheLookup.ContainsKey(id) && ((DateTime.Now - lastFailCheck) > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))) {
        //auto update cache if the object is not there
        //and make sure we don't hit the database more than every x seconds
        TryUpdateCache();
        if(!Cache.CacheLookup.ContainsKey(id)) {
          // Only a refresh that still misses starts the quiet period. A refresh that finds the id
          // leaves lastFailCheck unchanged.
          lastFailCheck = DateTime.Now;
          return null;
        }
        if(Cache.CacheLookup.ContainsKey(id)) return Cache.CacheLookup[id];
        else return null;
      }
      if(Cache.CacheLookup.ContainsKey(id)) return Cache.CacheLookup[id];
      else return null;
    }

    /// <summary>
    /// Override hook for derived managers, called before subscribers are notified.
    /// </summary>
    protected virtual void DoCacheUpdated() {}
  }
}
