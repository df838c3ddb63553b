using System;
using System.Reflection;
using Renrenex.Rapid.Base;
using System.Collections;
using System.ComponentModel;
using System.Threading;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// Name-sorted, filtered copy of the user cache, rebuilt on every manager update event before
	/// its own subscribers are notified.
	/// </summary>
	public class GenUserFilteredCacheList : IFilteredCacheList {
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
		protected CompoundFilterProvider filter;
		protected ArrayList _FilteredArrayList;

		public virtual ICacheListManager CacheListManager {
			get { return UserCacheListManager.Instance; }
		}

		internal GenUserFilteredCacheList(CompoundFilterProvider filter) {
			this.filter = filter;
			this.RebuildFilteredArrayList();
			((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
		}

		protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e) {
			RebuildFilteredArrayList();
			RaiseUpdateEvent();
		}

		public void WeakSubscribe(EventHandler handler) {
			cacheUpdatedEvent.AddHandler(handler);
		}

		public void Unsubscribe(EventHandler handler) {
			cacheUpdatedEvent.RemoveHandler(handler);
		}

		private void RaiseUpdateEvent() {
			cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
		}

		public virtual ArrayList GetFilteredArrayList() {
			return this._FilteredArrayList;
		}

		public virtual void RebuildFilteredArrayList() {
			// Rebuilds are serialized. The new list is assigned whole, so readers get either the
			// old list or the new one.
			using (TimedLock lk = TimedLock.Lock(this)) {
				using (FilterSortBindingList<UserCacheObject> filteredList = FilterSortBindingList<UserCacheObject>.New(UserCacheListManager.Instance.Cache)) {
					filteredList.ApplyFilterSort(this.filter, "Name", ListSortDirection.Ascending);
					this._FilteredArrayList = this.CopyToArrayList(filteredList);
				}
			}
		}

		/// <summary>
		/// If called with UserIDNull, then any single value allocation (and normal) works.
		/// If user requests "new" object (i.e. this object is paired to OnBeforeRead()), then
		///   the id is catalogued and tested here.
		/// 
		/// This method and GetFilteredArrayList(idValue) should probably be spun off into their own 
		///   object, allowing multiple standard and single value guides in the same display 
		///   module, which is probably an anti-pattern anyway. 
		/// Better, the knowledge of which caches allow this gets cross-wired to providers in a
		///   calling module.
		/// </summary>
		public virtual bool CanReuseStandardList(object idValue) {
			// If null, just return the standard filtered ArrayList
			if (!(idValue as int?).HasValue) {
				// A null or non-int value gets the standard list.
				return true;
			}

			ArrayList fullList = GetFilteredArrayList();
			// Both Contains checks compare against this new object, which has only UserId set.
			UserCacheObject o = new UserCacheObject();
			o.UserId = (int)idValue;

			if (fullList.Contains(o) // Item is in the list anyway
				|| !UserCacheListManager.Instance.Cache.Contains(o) // ((new) Item isn't in master cache, so doesn't require "easy LIKE")
				) {
				// A custom list is needed only for a user who is in the master cache but excluded
				// by the filter.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tries to return a normal Filtered array list if it can reasonably get away with it, or produces
		/// a new one with <paramref name="includeValue"/> overriding the filter for special cases.
		/// </summary>
		public virtual ArrayList GetFilteredArrayList(object includeValue) {
			if (CanReuseStandardList(includeValue)) {
				return this._FilteredArrayList;
			}


			using (FilterSortBindingList<UserCacheObject> fullList = FilterSortBindingList<UserCacheObject>.New(UserCacheListManager.Instance.Cache)) {
				// New filter add-on so that this filter doesn't stomp on the original
				CompoundFilterProvider f = new CompoundFilterProvider();
				f.addFilter(new SimpleFilter(null, new Csla.FilterProvider(filter.Filter), null));		// This must be passed as an object
				f.addIncludeFilter(new SimpleFilter("UserId", includeValue));

				fullList.ApplyFilterSort(f, "Name", ListSortDirection.Ascending);
				// A new list is built on every call and is not kept.
				return CopyToArrayList(fullList);
			}
		}

		protected virtual ArrayList CopyToArrayList(FilterSortBindingList<UserCacheObject> list) {
			// Implementation via a temp _FilteredArrayList avoids any value shifts on the ArrayList after publication
			ArrayList tmpFilteredArrayList = new ArrayList(list.Count);

			foreach (UserCacheObject o in list) {
				tmpFilteredArrayList.Add(o);
			}
			return tmpFilteredArrayList;
		}
	}
}
