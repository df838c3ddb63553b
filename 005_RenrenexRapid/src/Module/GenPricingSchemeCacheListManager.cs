using System;
using System.Threading;
using Renrenex.Rapid.Base;
using Csla.Security;
using log4net;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// This object manages the PricingScheme cache.
	/// NOTE: This class does NOT inherit from the Core classes, since it is only used for handling a very common and simple use case. (One list of PricingSchemeCacheObjects, one method for updating)
	/// </summary>
    public class GenPricingSchemeCacheListManager : ICacheListManager, ICacheUpdater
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
		private PricingSchemeCacheList _cache;
		private ReaderWriterLock rwLock = new ReaderWriterLock();
		private DateTime lastFailCheck = DateTime.MinValue;
		
		#endregion
		#region Constructor
		public GenPricingSchemeCacheListManager()
		{
		}
		#endregion
		#region ICacheListManager
        public Type ItemType
		{
			get { return typeof(PricingSchemeCacheObject); }
		}

        public string ValueMember
        {
        	get { return "PricingSchemeId"; }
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
		public PricingSchemeCacheList Cache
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
		    PricingSchemeCacheList newCache;
		    try
		    {
		        if (_cache != null)
		            return false;

		        // Must use Readonly database ConnectionString
		        newCache = PricingSchemeCacheList.GetPricingSchemeList();
		        _cache = newCache;
		    }
		    catch (Exception e)
		    {
		    	log.Error("Error initializing cache", e);
		        // On failure callers get an empty list instead of null, no event is raised, and
		        // false is returned.
		        _cache = PricingSchemeCacheList.GetEmptyCache();
		        return false;
		    }
		    finally
		    {
		        rwLock.ReleaseWriterLock();
		    }
		    
		    RaiseUpdateEvent();
		    
		    return true;
		}
		
		/// <summary>
		/// Forces the cache to be initalized, regardless if one exists already
		/// </summary>
		public void ForceInitializeCache()
		{
		    rwLock.AcquireWriterLock(Timeout.Infinite);
		    try
		    {
		        // Must use Readonly database ConnectionString
		        PricingSchemeCacheList newCache = PricingSchemeCacheList.GetPricingSchemeList();
		        _cache = newCache;
		    }
		    finally
		    {
		        rwLock.ReleaseWriterLock();
		    }
		    
		    RaiseUpdateEvent();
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
				log.Error("Error when trying to update PricingSchemeCache in TryUpdateCache()", ex);
			}

			return result;
		}

	    /// <summary>
		/// Will update the cache for PricingScheme if required. This methods will check if an update is required by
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
		        PricingSchemeCacheList oldList = this.Cache;
		        PricingSchemeCacheList mergedCache = oldList.GetUpdatedCache(out cacheWasChanged);
		        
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
		/// Updates the cache by merging the single changed item with the list in memory.
		/// Lists never updated will not be updated.
		/// This has now effect on MyCache in ObjectCache.
		/// To update the MyCache in ObjectCache, UpdateCache must be called.
		/// NOTE: This will check for a timestamp later than what's already in the cache, so it's safe to call this method for every retrieved PricingScheme object.
		/// </summary>
		/// <param name="o">The updated PricingSchemeCacheObject object</param>
		public void UpdateCacheLocal(PricingSchemeCacheObject o)
		{
		    // Check for an existing update in progress
			bool cacheWasChanged = false;
		    rwLock.AcquireWriterLock(Timeout.Infinite);
		    
		    try
		    {
		    	log.Debug("UpdateCacheLocal() START");
		        PricingSchemeCacheList oldList = this.Cache;
		        PricingSchemeCacheList newData = new PricingSchemeCacheList(o);
		        
		        // The single object is merged as a one-item list. The merge decides whether it
		        // replaces the cached entry.
		        PricingSchemeCacheList updateCache = oldList.MergeLists(newData, false, out cacheWasChanged);
		        
				if (cacheWasChanged)
					_cache = updateCache;
			    
			    
				log.Debug("UpdateCacheLocal() END");
		    }
		    finally
		    {
		        rwLock.ReleaseWriterLock();
		    }
		    
		    if (cacheWasChanged)
			    RaiseUpdateEvent();
		}

		public void UpdateCacheLocal(PricingScheme o)
		{
			this.UpdateCacheLocal(PricingSchemeCacheObject.GetPricingSchemeCacheObject(o));
		}

		private DateTime LastFailCheck
		{
			get { lock (this){ return lastFailCheck; } }
			set { lock (this){ lastFailCheck = value; } }
		}

	    /// <summary>
		/// Retrieve a record by key
		/// </summary>
		public PricingSchemeCacheObject GetObject(int id)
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
