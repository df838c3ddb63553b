using System;
using System.Threading;
using Renrenex.Rapid.Base;
using Csla.Security;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This object manages the Item cache.
	/// NOTE: This class does NOT inherit from the Core classes, since it is only used for handling a very common and simple use case. (One list of ItemCacheObjects, one method for updating)
	/// </summary>
    public class GenItemCacheListManager : ICacheListManager, ICacheUpdater
    {
		#region Fields
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#region" Cache Updated"
		/// <summary>
		/// CacheUpdatedEvent wrapper. This is raised when the cache has been updated.
		/// </summary>
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
		#endregion

		/// <summary>
		/// Null until the first initialization. After a failed load it holds an empty cache, so
		/// TryInitializeCache does not retry; ForceInitializeCache or an update is needed.
		/// </summary>
		private ItemCacheList _cache;
		private ReaderWriterLock rwLock = new ReaderWriterLock();
		private DateTime lastFailCheck = DateTime.MinValue;
		
		#endregion
		#region Constructor
		public GenItemCacheListManager()
		{
		}
		#endregion
		#region ICacheListManager
        public Type ItemType
		{
			get { return typeof(ItemCacheObject); }
		}

        public string ValueMember
        {
        	get { return "ProdId"; }
        }

        public string DisplayMember
        {
        	get { return "Name"; }
        }
        
		public void WeakSubscribe(EventHandler handler)
		{
			this.cacheUpdatedEvent.AddHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
            // DoCacheUpdated runs on the calling thread. Subscribers are then notified on a
            // thread-pool thread, after all locks are released.
            DoCacheUpdated();

            System.Threading.ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
		}
        private void AsyncRaiseUpdateEvent(object o)
        {
			this.cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
		#endregion
		#region Public properties / entrypoints
		public ItemCacheList Cache
		{
			get
			{
				// Called before taking the reader lock here, because TryInitializeCache takes the
				// reader and writer locks itself.
				TryInitializeCache();
		        // Get a reader lock and make sure an update is not in progress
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
		public ICacheList CacheAsICacheList
		{
			get { return this.Cache; }
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Attempts to initalize cache, also checks for need to do so.
		/// </summary>
		/// <returns>True if intialized false otherwise</returns>
		public bool TryInitializeCache()
		{
		    // if Cache is here just return
		    rwLock.AcquireReaderLock(Timeout.Infinite);
		    try
		    {
		        if (_cache != null)
		        {
		            return false;
		        }
		    }
		    finally
		    {
		        rwLock.ReleaseReaderLock();
		    }

		    // Checked again under the writer lock, since another thread may have loaded the cache
		    // between the two locks.
		    rwLock.AcquireWriterLock(Timeout.Infinite);
		    ItemCacheList newCache;
		    try
		    {
		        if (_cache != null)
		            return false;

		        // Must use Readonly database ConnectionString
		        newCache = ItemCacheList.GetItemList();
		        _cache = newCache;
		    }
		    catch (Exception e)
		    {
		    	log.Error("Error initializing cache", e);
		        // On failure callers get an empty list instead of null, no event is raised, and
		        // false is returned.
		        _cache = ItemCacheList.GetEmptyCache();
		        return false;
		    }
		    finally
		    {
		        rwLock.ReleaseWriterLock();
		    }
		    
		    RaiseUpdateEvent();
		    
		    return true;
		}
		
		private bool _OverrideSkipUpdate = false;
        /// <summary>
        /// If set to True, cache updates will not be performed
        /// </summary>
        public bool OverrideSkipUpdate
		{
			get { return _OverrideSkipUpdate; }
			set { _OverrideSkipUpdate = value; }
		}

		public void UpdateCacheAsync()
		{
			// With OverrideSkipUpdate set, no refresh is queued.
			if (!this.OverrideSkipUpdate)
				System.Threading.ThreadPool.QueueUserWorkItem(TryUpdateCache);
		}

        private void TryUpdateCache(object state)
        {
            TryUpdateCache();
        }

		public bool TryUpdateCache()
		{
			bool result = false;

			try
			{
				// Exceptions are logged and swallowed, so a refresh queued on a thread-pool thread
				// does not take the process down.
				result = UpdateCache();
			}
			catch (Exception ex)
			{
				log.Error("Error when trying to update ItemCache in TryUpdateCache()", ex);
			}

			return result;
		}

	    /// <summary>
		/// Will update the cache for Item if required. This methods will check if an update is required by
		/// querying the database for a max last mod date/time + removed objects count - does only select a few columns
		/// hence faster than cache loading, and can be done, potentially often.
		/// NOTE: Because of the selective query, this method will NOT affect the dataportal!
		/// </summary>
        /// <returns>True if cache was updated, otherwise false</returns>
		public bool UpdateCache()
		{
			bool cacheWasChanged = false;
		    // Check for an existing update in progress
		    bool writeInProcess;
		    try
		    {
		        rwLock.AcquireReaderLock(0);
		        writeInProcess = rwLock.IsReaderLockHeld == false;
		        rwLock.ReleaseReaderLock();
		    }
		    catch (ApplicationException)
		    {
		        writeInProcess = true;
		    }

		    // if a write is already happening we just want to leave
		    if (writeInProcess)
		    {
		        rwLock.AcquireReaderLock(Timeout.Infinite);
		        rwLock.ReleaseReaderLock();
		        return false;
		    }

		    rwLock.AcquireWriterLock(Timeout.Infinite);
		    try
		    {
		        // Reading Cache takes a reader lock while this thread holds the writer lock, which
		        // ReaderWriterLock allows.
		        ItemCacheList oldList = this.Cache;
		        ItemCacheList mergedCache = oldList.GetUpdatedCache(out cacheWasChanged);
		        
		        // The list is swapped and the event raised only when the merge reports a change.
		        if (cacheWasChanged)
		        	_cache = mergedCache;
		    }
		    finally
		    {
		        rwLock.ReleaseWriterLock();
		    }

		    if (cacheWasChanged)
		    	RaiseUpdateEvent();
		    
	        return cacheWasChanged;
		}

	    /// <summary>
		/// Retrieve a record by key
		/// </summary>
		public ItemCacheObject GetObject(int id)
		{
			// Temporary Object Placeholder. Only use inside method/no thread-safety
			if (id <= 0)
			{
		    	if (Cache.CacheLookup.ContainsKey(id))
		        	return Cache.CacheLookup[id];
		    	return null;
			}
			
		    // A missing positive id triggers a synchronous refresh, at most once per
		    // Constants.StaleCachePeriodSeconds after a failed lookup.
		    if (!Cache.CacheLookup.ContainsKey(id)
		        && (DateTime.Now - lastFailCheck) > TimeSpan.FromSeconds(Constants.StaleCachePeriodSeconds))
		    {
		        // Check in case we missed a Cache addition
		        TryUpdateCache();
		        if (!Cache.CacheLookup.ContainsKey(id))
		        {
		            // The miss time is recorded only when the refresh still lacks the id, which
		            // starts the waiting period again.
		            lastFailCheck = DateTime.Now;
		            return null;
		        }
		        // else the update cache method added the missing record... 
		        if (Cache.CacheLookup.ContainsKey(id))
		            return Cache.CacheLookup[id];
		        return null;
		    }
		    
		    if (Cache.CacheLookup.ContainsKey(id))
		        return Cache.CacheLookup[id];
		    return null;
		}
		#endregion
		#region Custom Methods

		protected virtual void DoCacheUpdated() { }
		#endregion
    }
}
