using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
   /// <summary>
   /// Maintains cache lists for the system.  This class is extensible using the addition of methods and members that use the cacheUpdatedEvent field. 
   /// </summary>
   public class GenOrderTaxCodeCacheListManager : ICacheListManager, ICacheUpdater
   {
	  private OrderTaxCodeCacheList _cache;

	  #region Indexers Properties
	  public Type ItemType
	  {
		 get { return typeof(OrderTaxCodeCacheObject); }
	  }

	  public string ValueMember
	  {
		 get { return "OrderTaxCodeId"; }
	  }

	  public string DisplayMember
	  {
		 get { return "Name"; }
	  }
	  #endregion  // Indexers and Properties


	  #region CacheUpdatedEvent (for Weak Handling)
	  /// <summary>
	  /// Subscribers are held weakly, so the manager does not keep them alive.
	  /// </summary>
	  private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
	  public void WeakSubscribe(EventHandler handler)
	  {
		 cacheUpdatedEvent.AddHandler(handler);
	  }
	  /// <summary>
	  /// The subclass hook runs on the caller's thread. Subscribers are notified later on a
	  /// thread-pool thread, after the lock has been released.
	  /// </summary>
	  private void RaiseUpdateEvent()
	  {
		 DoCacheUpdated();
		 System.Threading.ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
	  }
	  private void AsyncRaiseUpdateEvent(object o)
	  {
		 cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
	  }
	  #endregion  // CacheUpdatedEvent

	  #region Cache Access

	  #region Standard Members
	  private System.Threading.ReaderWriterLock rwLock = new System.Threading.ReaderWriterLock();
	  private DateTime lastFailCheck = DateTime.MinValue;
	  /// <summary>
	  /// Returns the current cached object.  Use ForceInitializeCache() to refresh the object.
	  /// </summary>
	  public OrderTaxCodeCacheList Cache
	  {
		 get
		 {
			TryInitializeCache();
			rwLock.AcquireReaderLock(-1);
			try { return _cache; }
			finally { rwLock.ReleaseReaderLock(); }
		 }
	  }
	  public ICacheList CacheAsICacheList { get { return Cache; } }
	  /// <summary>
	  /// Tries to initialize the cache.  If the cache has already been initialized, this will do nothing.  Returns true if initialization completes.
	  /// </summary>
	  /// <returns></returns>
	  public bool TryInitializeCache()
	  {
		 // A cheap reader check comes first. The check is repeated under the writer lock because
		 // another thread may have filled the cache between the release and the acquire.
		 rwLock.AcquireReaderLock(-1);
		 try
		 {
			if (_cache != null)
			   return false;
		 }
		 finally
		 {
			rwLock.ReleaseReaderLock();
		 }
		 OrderTaxCodeCacheList newCache;
		 rwLock.AcquireWriterLock(-1);
		 try
		 {
			if (_cache != null)
			   return false;
			newCache = OrderTaxCodeCacheList.GetOrderTaxCodeList();
			_cache = newCache;
		 }
		 catch (Exception e)
		 {
			log.Error("Error initializing cache", e);
			// On failure an empty list is stored, so later calls see a non-null cache and do not
			// retry. No event is raised. Only ForceInitializeCache or an incremental update
			// reloads it.
			_cache = OrderTaxCodeCacheList.GetEmptyCache();
			return false;
		 }
		 finally { rwLock.ReleaseWriterLock(); }
		 RaiseUpdateEvent();
		 return true;
	  }
	  public void ForceInitializeCache()
	  {
		 rwLock.AcquireWriterLock(-1);
		 try
		 {
			OrderTaxCodeCacheList newCache = OrderTaxCodeCacheList.GetOrderTaxCodeList();
			_cache = newCache;
		 }
		 finally { rwLock.ReleaseWriterLock(); }
		 RaiseUpdateEvent();
	  }

	  private bool _OverrideSkipUpdate = false;
	  /// <summary>
	  /// Override skipping small updates. All update timestamps are recorded in memory (server side) for Inserts/Updates. A successful update will get newer items and will not keep older timestamps. 
	  /// </summary>
	  public bool OverrideSkipUpdate
	  {
		 get { return _OverrideSkipUpdate; }
		 set { _OverrideSkipUpdate = value; }
	  }

	  public void UpdateCacheAsync()
	  {
		 // Queued on the thread pool so the caller does not wait. Nothing is queued while
		 // OverrideSkipUpdate is set.
		 if (!OverrideSkipUpdate)
			System.Threading.ThreadPool.QueueUserWorkItem(TryUpdateCache);
	  }
	  private void TryUpdateCache(object state)
	  {
		 TryUpdateCache();
	  }
	  /// <summary>
	  /// Tries to incrementally updates cache from database. No changes are made if an exception is encountered.  If the cache has not already been initialized, this will do nothing.  Returns true if no errors are encountered.
	  /// </summary>
	  public bool TryUpdateCache()
	  {
		 // Errors are logged and swallowed, so false means either a failure or no change.
		 bool result = false;
		 try
		 {
			result = UpdateCache();
		 }
		 catch (Exception e)
		 {
			log.Error("Error when trying to update OrderTaxCodeCache in TryUpdateCache()", e);
		 }
		 return result;
	  }
	  /// <summary>
	  /// Incrementally updates cached objects to the most recent values in the database. If the cache has not already been initialized, this will do nothing. Returns true if any updates are made to the cached object.
	  /// </summary>
	  public bool UpdateCache()
	  {
		 bool modified = false;

		 bool lockFailed;
		 try
		 {
			rwLock.AcquireReaderLock(0);
			lockFailed = !rwLock.IsReaderLockHeld;
			rwLock.ReleaseReaderLock();
		 }
		 catch (ApplicationException)
		 {
			lockFailed = true;
		 }
		 if (lockFailed) // InitializeCache is likely hung
		 {
			rwLock.AcquireReaderLock(-1); // We just want to wait for the reader lock to become available and let them finish their task.
			rwLock.ReleaseReaderLock();
			return false;
		 }

		 rwLock.AcquireWriterLock(-1);
		 try
		 {
			// The Cache getter initializes on first use. This thread already holds the writer
			// lock, so the getter's reader request does not block.
			OrderTaxCodeCacheList oldReference = Cache;
			OrderTaxCodeCacheList newCache = oldReference.GetUpdatedCache(out modified);
			// The reference is swapped only when something changed. A reader holding the old list
			// keeps the snapshot it already took.
			if (modified)
			   _cache = newCache;
		 }
		 finally { rwLock.ReleaseWriterLock(); }
		 if (modified)
			RaiseUpdateEvent();
		 return modified;
	  }

	  public void UpdateCacheLocal(OrderTaxCodeCacheObject o)
	  {
		 bool modified = false;
		 rwLock.AcquireWriterLock(-1);
		 try
		 {
			log.Debug("UpdateCacheLocal() START");
			OrderTaxCodeCacheList oldReference = Cache;
			OrderTaxCodeCacheList newCache = new OrderTaxCodeCacheList(o);
			// The single object is merged into the current list. _cache is replaced, and the event
			// raised, only when the merge changed something.
			newCache = oldReference.MergeLists(newCache, false, out modified);
			if (modified)
			   _cache = newCache;
			log.Debug("UpdateCacheLocal() START");
		 }
		 finally { rwLock.ReleaseWriterLock(); }
		 if (modified)
			RaiseUpdateEvent();
	  }

	  public void UpdateCacheLocal(OrderTaxCode o)
	  {
		 UpdateCacheLocal(OrderTaxCodeCacheObject.GetOrderTaxCodeCacheObject(o));
	  }

	  private DateTime LastFailCheck
	  {
		 get { lock (this) { return lastFailCheck; } }
		 set { lock (this) { lastFailCheck = value; } }
	  }
	  public OrderTaxCodeCacheObject GetObject(int id)
	  {
		 // If id is negative, then it should be in cache already. Only check database cache isn't already updating cache because nobody else knows about it.
		 if (id <= 0)
		 {
			if (Cache.CacheLookup.ContainsKey(id))
			   return Cache.CacheLookup[id];
			return null;
		 }
		 // lastFailCheck is tracked because checking the database for modifications to the cache every time the dropdown (combobox) displays becomes a noticeable performance hit. This ensures that nothing is updated sooner than StaleCachePeriodSeconds.
		 if (!Cache.CacheLookup.ContainsKey(id) && (DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds)))
		 {
			TryUpdateCache();
			if (!Cache.CacheLookup.ContainsKey(id))
			{
			   // Records the miss, so repeated lookups for absent ids skip the database until the
			   // stale period passes. A hit leaves the time unchanged.
			   lastFailCheck = DateTime.Now;
			   return null;
			}
			else if (Cache.CacheLookup.ContainsKey(id))
			{
			   return Cache.CacheLookup[id];
			}
			else
			   return null;
		 }
		 else if (Cache.CacheLookup.ContainsKey(id))
		 {
			return Cache.CacheLookup[id];
		 }
		 return null;
	  }
	  #endregion // Standard Members

	  #region Protected Members
	  static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	  protected virtual void DoCacheUpdated()
	  { }
	  #endregion // Protected Members
	  #endregion  // Cache Access
   }
}
