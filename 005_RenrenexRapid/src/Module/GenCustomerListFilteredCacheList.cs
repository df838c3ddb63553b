using Csla;
using System;
using System.Collections;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	/// <summary>The read-only class to represent the cache in a filtered form.</summary>
	public class GenCustomerListFilteredCacheList : IFilteredCacheList {
		/// <summary>Filter to apply to cache.</summary>
		protected CompoundFilterProvider filter;

		/// <summary>Filtered ArrayList to cache.</summary>
		protected ArrayList _FilteredArrayList;

        /// <inheritdoc />
        public virtual ICacheListManager CacheListManager { get { return CustomerListCacheListManager.Instance; } }

        /// <summary>Constructor for internal use.</summary>
        internal GenCustomerListFilteredCacheList(CompoundFilterProvider filter) {
            // Built before subscribing, so a list exists when construction ends.
            this.filter = filter;
			RebuildFilteredArrayList();
            ((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
        }

        /// <summary>Internal handler to pass on cache updated event.</summary>
        protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e) {
			// Rebuilt first so subscribers see the new list.
			RebuildFilteredArrayList();
		    RaiseUpdateEvent();
		}

	    private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

	    /// <inheritdoc />
	    public void WeakSubscribe(EventHandler handler) {
	        cacheUpdatedEvent.AddHandler(handler);
	    }

	    /// <inheritdoc />
	    public void Unsubscribe(EventHandler handler) {
	        cacheUpdatedEvent.RemoveHandler(handler);
	    }

	    private void RaiseUpdateEvent() {
	        cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
	    }

	    /// <summary>Gets the filtered cache list as an ArrayList.</summary>
		public virtual ArrayList GetFilteredArrayList() {
		    return _FilteredArrayList;
		}

		/// <summary>Rebuilds the filtered cache list. This is run automatically when the cache is updated, so you
		/// should not need to call this yourself. IMPORTANT: The risk of callers generating events
		/// other than CacheUpdated has been determined to be low, so we don't do anything to
		/// prevent it. Please do not generate non-CacheUpdated events from subscribers to this event,
		/// or your code will not behave as expected.</summary>
		public virtual void RebuildFilteredArrayList() {
			// TimedLock stops rebuilds overlapping; unlocked readers see the old or new list,
			// since the new one is assigned only when complete.
			using(TimedLock.Lock(this)) {
			    using (var newList = FilterSortBindingList<CustomerListCacheObject>.New(CustomerListCacheListManager.Instance.Cache)) {
			        newList.ApplyFilterSort(filter, "Name", ListSortDirection.Ascending);
			        _FilteredArrayList = CopyToArrayList(newList);
			    }
			}
		}

		/// <summary>Evaluates whether the standard cache list can be reused instead of recalculating lists over and over
		/// at design time. This will take the case that null was passed as a value to always return true.</summary>
		public virtual bool CanReuseStandardList(Object idValue) {
			// Null or a non-int value always reuses the standard list.
			if(!(idValue as int?).HasValue)
				return true;
			ArrayList lookFor = this.GetFilteredArrayList();
            // Only the id is set on the search key, so Contains depends on the cache object's
            // equality going by CustomerId.
            CustomerListCacheObject searchObject = new CustomerListCacheObject();
            searchObject.CustomerId = (int)idValue;
            
            // A separate list is needed only when the id is cached but filtered out; if the cache
            // lacks it there is nothing to add.
            if(lookFor.Contains(searchObject) || !CustomerListCacheListManager.Instance.Cache.Contains(searchObject))
				return true;
			return false;
		}

		/// <summary>Returns the filtered cache list as an ArrayList, also including the item whose ID value is
		/// specified even if the filter excludes it. The standard filtered list is returned when it can be reused.</summary>
		public virtual ArrayList GetFilteredArrayList(Object includeValue) {
		    if (CanReuseStandardList(includeValue))
		        return _FilteredArrayList;
			using(var newList = FilterSortBindingList<CustomerListCacheObject>.New(CustomerListCacheListManager.Instance.Cache)) {
				CompoundFilterProvider filter2 = new CompoundFilterProvider();
				// The original filter is wrapped with an include filter so the given id stays even
				// when rejected. The result is built per call and not stored.
				filter2.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter)));
                filter2.addIncludeFilter(new SimpleFilter("CustomerId", includeValue));
                newList.ApplyFilterSort(filter2, "Name", ListSortDirection.Ascending);
			    return CopyToArrayList(newList);
			}
		}

		/// <summary>Makes a deep copy of the contents of the list to an ArrayList.</summary>
		/// <param name="list">List to copy to array list.</param>
		/// <returns>Copy of list contents, as an ArrayList.</returns>
		protected virtual ArrayList CopyToArrayList(FilterSortBindingList<CustomerListCacheObject> list) {
			// Copied into a separate ArrayList so the result outlives the binding list the caller
			// disposes.
			ArrayList l = new ArrayList(list.Count);
			foreach(CustomerListCacheObject item in list)
				l.Add(item);
			return l;
        }
	}
}
