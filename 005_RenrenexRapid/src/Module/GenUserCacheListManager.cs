using System;
using System.Reflection;
using System.Diagnostics;
using System.Management;
using System.Threading;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// Holds the user cache behind a ReaderWriterLock. _cache is swapped whole rather than edited,
	/// and update events are raised only after the writer lock is released.
	/// </summary>
	public class GenUserCacheListManager : ICacheListManager, ICacheUpdater {
		private UserCacheList _cache;
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
		private ReaderWriterLock rwLock = new ReaderWriterLock();
		private bool _OverrideSkipUpdate;
		private DateTime lastFailCheck = DateTime.MinValue;

		public Type ItemType {
			get { return typeof(UserCacheObject); }
		}

		public string ValueMember {
			get { return "UserId"; }
		}

		public string DisplayMember {
			get { return "Name"; }
		}

		public void WeakSubscribe(EventHandler handler) {
			cacheUpdatedEvent.AddHandler(handler);
		}

		private void RaiseUpdateEvent() {
			this.DoCacheUpdated();
			// DoCacheUpdated runs on the caller's thread first. Subscribers run later on a pool
			// thread, possibly after the method has returned.
			ThreadPool.QueueUserWorkItem(AsyncRaiseUpdateEvent); // 'Items' may get replaced before event generically
		}

		private void AsyncRaiseUpdateEvent(object o) {
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}

		public UserCacheList Cache {
			get {
				TryInitializeCache();
				rwLock.AcquireReaderLock(Timeout.Infinite);
				try {
					return _cache;
				}
				finally { rwLock.ReleaseReaderLock(); }
			}
		}

		public ICacheList CacheAsICacheList {
			get { return this.Cache; }
		}

		public bool TryInitializeCache() {

			rwLock.AcquireReaderLock(Timeout.Infinite);
			try {
				if (this._cache != null) {
					return false;
				}
			}
			finally {
				rwLock.ReleaseReaderLock();
			}

			rwLock.AcquireWriterLock(Timeout.Infinite);
			UserCacheList newCache;
			try {
				// Checked again because another thread may have loaded the cache between releasing
				// the reader lock and getting the writer lock.
				if (this._cache != null) {
					return false;
				}

				newCache = Module.UserCacheList.GetUserList();
				_cache = newCache;
			} catch (System.Exception ex) {
				log.Error("Error initializing cache", ex);
				// A failed load leaves an empty cache, so later calls return false without
				// retrying and no update event is raised.
				_cache = Module.UserCacheList.GetEmptyCache();
				return false;
			} finally { rwLock.ReleaseWriterLock(); }

			// Raise update event outside of writer lock to avoid polluting 
			//   Cache property with additional locking
			this.RaiseUpdateEvent();

			return true;
		}

		/// <summary>Forcibly replaces the cache with a fresh version</summary>
		public void ForceInitializeCache() {
			rwLock.AcquireWriterLock(Timeout.Infinite);
			try {
				// If loading throws here, the exception reaches the caller, the old cache stays
				// and no event is raised.
				UserCacheList newCache = Module.UserCacheList.GetUserList();
				_cache = newCache;
			}
			finally { rwLock.ReleaseWriterLock(); }

			// Raise update event outside of writer lock to avoid polluting 
			//   Cache property with additional locking
			this.RaiseUpdateEvent();
		}

		public bool OverrideSkipUpdate {
			get { return _OverrideSkipUpdate; }
			set { _OverrideSkipUpdate = value; }
		}

		public void UpdateCacheAsync() {
			// When true, only the background path is skipped. Direct calls to UpdateCache still
			// run.
			if (!OverrideSkipUpdate) {
				ThreadPool.QueueUserWorkItem(TryUpdateCache);
			}
		}

		// Done for threading
		private void TryUpdateCache(object state) { this.TryUpdateCache(); }

		/// <summary>Try to update, trap exceptions, return success indicator</summary>
		public bool TryUpdateCache() {
			bool success = false;
			try {
				success = UpdateCache();
			} catch (System.Exception ex) {
				// Swallow update failures. Perhaps these should pass through 
				//   as event parameters.
				log.Error("Error when trying to update UserCache in TryUpdateCache()", ex);
			}
			return success;
		}

		/// <summary>Perform an update, failing if another update is currently running</summary>
		/// <returns>True on success, false if skipped</returns>
		public bool UpdateCache() {
			bool isChanged = false;

			// This aquire/release pair is to keep UpdateCache() from 
			//   leapfrogging and running UpdateCache() multiple times in parallel
			bool isSkip;
			try {
				rwLock.AcquireReaderLock(0);
				isSkip = !rwLock.IsReaderLockHeld;
				rwLock.ReleaseReaderLock();
			} catch (ApplicationException) {
				isSkip = true;
			}
			if (isSkip) {
				// Waiting for the reader lock makes a skipped caller return only after the running
				// update has released the writer lock.
				rwLock.AcquireReaderLock(Timeout.Infinite);
				rwLock.ReleaseReaderLock();
				return false;
			}


			// Actually update
			rwLock.AcquireWriterLock(Timeout.Infinite);
			try {
				// The writer thread may re-enter through Cache because ReaderWriterLock grants
				// reader requests to the writer. The getter also performs the first load.
				UserCacheList current = Cache;
				UserCacheList cacheUpdate = current.GetUpdatedCache(out isChanged);
				if (isChanged) {
					_cache = cacheUpdate;
				}
			}
			finally { rwLock.ReleaseWriterLock(); }

			// Raise update event outside of writer lock to avoid polluting 
			//   Cache property with additional locking
			if (isChanged) {
				this.RaiseUpdateEvent();
			}

			return isChanged;
		}

		/// <summary>
		/// Update the cache by merging a local business object into the cache.
		/// This is more reliable than creating a new cache from the DB because 
		/// of concurrent DB connections in a multi-threaded app: "The object 
		/// just saved, which isn't committed yet, isn't included in the cache"
		/// </summary>
		public void UpdateCacheLocal(UserCacheObject o) {
			bool isChanged = false;

			rwLock.AcquireWriterLock(Timeout.Infinite);
			try {
				log.Debug("UpdateCacheLocal() START");
				UserCacheList current = Cache;

				UserCacheList mergeList = new UserCacheList(o);
				// Only a merge that reports a change replaces the cache and raises the event.
				UserCacheList mergeResult = current.MergeLists(mergeList, false, out isChanged);
				if (isChanged) {
					_cache = mergeResult;
				}
				log.Debug("UpdateCacheLocal() START");
			}
			finally { rwLock.ReleaseWriterLock(); }

			// Raise update event outside of writer lock to avoid polluting 
			//   Cache property with additional locking
			if (isChanged) {
				this.RaiseUpdateEvent();
			}
		}


		public void UpdateCacheLocal(User o) {
			this.UpdateCacheLocal(UserCacheObject.GetUserCacheObject(o));
		}

		private DateTime LastFailCheck {
			get {
				lock (this) {
					return lastFailCheck;
				}
			}
			set {
				lock (this) {
					lastFailCheck = value;
				}
			}
		}

		public UserCacheObject GetObject(int id) {
			// Never go to the DB for cacheID==0. Always return from cache.
			//   This is because of the data model. All blank calls have ID==0.
			//   Do NOT screw with this so that you retrieve a new zerocache when cache isn't
			//			  there. This can hang things because CreateRecord has to call this and the
			//			  new record isn't in the database!
			if (id <= 0) {
				// Ids of zero or below are looked up in the cache only and never trigger a reload.
				if (Cache.CacheLookup.ContainsKey(id)) {
					return Cache.CacheLookup[id];
				} else {
					return null;
				}
			}

			// Support "lazy loading" under CacheExpiryTime
			if (!(Cache.CacheLookup.ContainsKey(id)) && ((DateTime.Now - lastFailCheck) > new TimeSpan(0, 0, Constants.StaleCachePeriodSeconds))) {
				TryUpdateCache();
				if (!(Cache.CacheLookup.ContainsKey(id))) {
					lastFailCheck = DateTime.Now;
					return null;
				} else if (Cache.CacheLookup.ContainsKey(id)) {
					return Cache.CacheLookup[id];
				} else {
					return null;
				}
			} else if (Cache.CacheLookup.ContainsKey(id)) {
				return Cache.CacheLookup[id];
			} else {
				return null;
			}
		}

		/// <summary>
		/// Override hook, called synchronously before subscribers are notified.
		/// </summary>
		protected virtual void DoCacheUpdated() { }

		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
