/*
 * Keeps one lazily loaded InventoryTotalCacheList behind a ReaderWriterLock and tells subscribers
 * when it is replaced. Cache and TryInitializeCache load the list on first use,
 * ForceInitializeCache reloads it unconditionally, and UpdateCache (with its try and async
 * wrappers) installs the result of GetUpdatedCache only when that call reports a change. Each
 * successful load or swap calls RaiseUpdateEvent after the writer lock is released; it runs the
 * DoCacheUpdated hook on the calling thread and then queues the subscriber event on the thread
 * pool. GetObject reads items by id and, for a missing positive id, may trigger a throttled
 * refresh.
 */
using System;
using System.Threading;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class GenInventoryTotalCacheListManager : ICacheListManager, ICacheUpdater
	{
            
		/// <summary>
		/// Subscribers added through WeakSubscribe; they are invoked from a thread-pool thread,
		/// never from the thread that changed the cache.
		/// </summary>
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        
		private InventoryTotalCacheList _cache;
		/// <summary>
		/// Readers of _cache take the reader lock; loading, reloading and swapping the list take
		/// the writer lock.
		/// </summary>
		private ReaderWriterLock rwLock = new ReaderWriterLock();
        
		#region ICacheListManager Members

		public Type ItemType { get { return typeof(InventoryTotalCacheObject); } }
		public string ValueMember { get { return "ProdId"; } }

		public string DisplayMember
		{
			get
			{				
				// Any binding that asks for a display column fails, since none is defined for this
				// object type.
				throw new NotImplementedException("Display Member not set for CacheObject InventoryTotal");
			}
		}

		public void WeakSubscribe(EventHandler handler)
		{
			cacheUpdatedEvent.AddHandler(handler);
		}

		private void RaiseUpdateEvent()
		{
			DoCacheUpdated();
			// Queuing means RaiseUpdateEvent returns without waiting for subscribers to finish.
			ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent);
		}

		private void AsyncRaiseUpdateEvent(object o)
		{
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}

		#endregion

		public InventoryTotalCacheList Cache
		{
			get
			{
				// Must run before the reader lock is taken, because it acquires the writer lock
				// itself.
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

		public bool TryInitializeCache()
		{
			rwLock.AcquireReaderLock(-1);
			try
			{
				// Quick check under the cheaper reader lock; the common already-loaded case
				// returns here.
				if(_cache != null) { return false; }
			}
			finally { rwLock.ReleaseReaderLock(); }
            
			rwLock.AcquireWriterLock(-1);
			InventoryTotalCacheList newCache;
			try
			{
				// Checked again because another thread may have loaded the list between releasing
				// the reader lock and getting the writer lock.
				if(_cache != null) { return false; }
                
				newCache = InventoryTotalCacheList.GetInventoryTotalList();
				_cache = newCache;
			}
			catch(Exception ex)
			{
				log.Error("Error initializing cache",ex);
				// On a failed load an empty list is installed and false returned, and no update
				// event is raised.
				_cache = InventoryTotalCacheList.GetEmptyCache();
				return false; 
			}
			finally { rwLock.ReleaseWriterLock(); }
			RaiseUpdateEvent();
			return true;
		}

		public void ForceInitializeCache()
		{
			// Unlike TryInitializeCache, a failing load propagates its exception and leaves the
			// previous list in place.
			rwLock.AcquireWriterLock(-1);
			try
			{
				InventoryTotalCacheList newCache;
				newCache = InventoryTotalCacheList.GetInventoryTotalList();
				_cache = newCache;
			}
			finally { rwLock.ReleaseWriterLock(); }
			RaiseUpdateEvent();
		}

		private bool _OverrideSkipUpdate = false;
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

		public void UpdateCacheAsync()
		{
			// When the flag is set, asynchronous updates are dropped; direct calls to UpdateCache
			// are not affected.
			if(OverrideSkipUpdate) { return; }
			// Runs through TryUpdateCache so an exception on the pool thread is logged instead of
			// escaping.
			ThreadPool.QueueUserWorkItem(TryUpdateCache);
		}
        
		private void TryUpdateCache(object state)
		{
			TryUpdateCache();
		}

		public bool TryUpdateCache()
		{
			bool updatedCache = false;
			try
			{
				updatedCache = UpdateCache();
			}
			catch(Exception ex)
			{
				log.Error("Error when trying to update InventoryTotalCache in TryUpdateCache()", ex);
			}
			return updatedCache;
		}

		public bool UpdateCache()
		{
			bool updatedCache = false;            
            
			// In order to improve reliability, we will first check to see if a writer is waiting for the lock. If so, we pass
			// on updating this time so a NOLOCK error isn't raised
			bool writerWaiting;
			try
			{
				// A zero timeout makes the acquire fail at once with ApplicationException when a
				// writer holds or waits for the lock, instead of blocking.
				rwLock.AcquireReaderLock(0);
				writerWaiting = !rwLock.IsReaderLockHeld;
				rwLock.ReleaseReaderLock();
			}
			catch(ApplicationException)
			{
				writerWaiting = true;
			}
			if(writerWaiting)
			{
				// We'll quickly acquire and release the lock to let the writer work and leave, so we don't keep trying to
				// hammer the database with calls
				rwLock.AcquireReaderLock(-1);
				rwLock.ReleaseReaderLock();
				return false;
			}

			rwLock.AcquireWriterLock(-1);
			try
			{
				// Reading through Cache while holding the writer lock works because
				// ReaderWriterLock treats a reader request from the writer thread as a nested
				// write; it also loads the list if none exists yet.
				InventoryTotalCacheList oldCache = Cache;
				// When GetUpdatedCache reports no change its result is discarded, so no event
				// fires.
				InventoryTotalCacheList newCache = oldCache.GetUpdatedCache(out updatedCache);

				if(updatedCache)
				{
					_cache = newCache;
				}
			}
			finally { rwLock.ReleaseWriterLock(); }
            
			if(updatedCache) { RaiseUpdateEvent(); }
			return updatedCache;
		}

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
		/// <summary>
		/// Time of the last positive id that was still missing after a refresh; used to throttle
		/// refreshes in GetObject.
		/// </summary>
		private DateTime lastFailCheck = DateTime.MinValue;
		private DateTime LastFailCheck
		{
			get
			{
				lock(this)
				{
					return lastFailCheck;
				}
			}
			set
			{
				lock(this)
				{
					lastFailCheck = value;
				}
			}
		}
		public InventoryTotalCacheObject GetObject(int id)
		{
			// Zero and negative ids are only looked up and never trigger a refresh.
			if(id <= 0)
			{
				// Look it up
				if(Cache.CacheLookup.ContainsKey(id)) { return Cache.CacheLookup[id]; }
				return null;
			}

			if(!Cache.CacheLookup.ContainsKey(id))
			{
				// Starts at DateTime.MinValue, so the first miss always refreshes; after a refresh
				// that still misses, further misses return null without a refresh until
				// StaleCachePeriodSeconds have passed.
				if(DateTime.Now - lastFailCheck > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))
				{
					// Doesn't contain key. Do we need to update the cache?
					TryUpdateCache();
					if(!Cache.CacheLookup.ContainsKey(id))
					{
						lastFailCheck = DateTime.Now;
						return null;
					}
					else
					{
						if(Cache.CacheLookup.ContainsKey(id)) { return Cache.CacheLookup[id]; }
						return null;
					}
				}
				else
				{
					return null;
				}
			}
			else
			{
				if(Cache.CacheLookup.ContainsKey(id)) { return Cache.CacheLookup[id]; }
				return null;
			}
		}
        
		/// <summary>
		/// Subclass hook, called on the updating thread after the writer lock is released and
		/// before subscribers are queued.
		/// </summary>
		protected virtual void DoCacheUpdated() { }
        
	}
}
