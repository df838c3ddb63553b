/*
 * Keeps a filtered, name-sorted snapshot of the pricing scheme cache and rebuilds it whenever the
 * cache manager reports an update, then notifies its own subscribers. The constructor stores the
 * filter, builds the first snapshot and only then subscribes to the manager, so a snapshot exists
 * before any update arrives. GetFilteredArrayList with an include value returns the shared
 * snapshot unless an integer id names a cached item that the filter leaves out. In that case it
 * builds a one-off list that also holds that item.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections;
	using Renrenex.Rapid.Base;


    public class GenPricingSchemeFilteredCacheList : IFilteredCacheList
    {
        
        protected CompoundFilterProvider filter;
        
        protected System.Collections.ArrayList _FilteredArrayList;
        
        public virtual Renrenex.Rapid.Base.ICacheListManager CacheListManager
        {
            get
            {
                return PricingSchemeCacheListManager.Instance;
            }
        }

        /// <summary>
        /// Holds handlers added through WeakSubscribe; they are invoked after each rebuild
        /// triggered by the cache manager.
        /// </summary>
        WeakEvent<System.EventArgs> cacheUpdatedEvent = new WeakEvent<System.EventArgs>();
        
        internal GenPricingSchemeFilteredCacheList(
			CompoundFilterProvider filter)
        {
            this.filter = filter;

            this.RebuildFilteredArrayList();

            ((ICacheUpdater)CacheListManager).WeakSubscribe(
                new System.EventHandler(CacheListManager_CacheUpdatedEvent));
        }
        
        // When the cache is updated, rebuild the FilteredBindingList.
        protected virtual void CacheListManager_CacheUpdatedEvent(
            object sender, System.EventArgs e)
        {
            // The rebuild comes before the event, so handlers that read GetFilteredArrayList see
            // the new snapshot.
            RebuildFilteredArrayList();
            RaiseUpdateEvent();
        }

        public void WeakSubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.AddHandler(handler);
        }

        public void Unsubscribe(EventHandler handler)
        {
            cacheUpdatedEvent.RemoveHandler(handler);
        }

        void RaiseUpdateEvent()
        {
            cacheUpdatedEvent.Invoke(this, System.EventArgs.Empty);
        }
        
        public virtual System.Collections.ArrayList GetFilteredArrayList()
        {
            return _FilteredArrayList;
        }
        
        public virtual void RebuildFilteredArrayList()
        {

            // Locking on this instance stops a cache-triggered rebuild and a direct call from
            // running together.
            using (TimedLock lk = TimedLock.Lock(this))
            using (var list = FilterSortBindingList<PricingSchemeCacheObject>.New(
                PricingSchemeCacheListManager.Instance.Cache))
            {
                list.ApplyFilterSort(filter, "Name", System.ComponentModel.ListSortDirection.Ascending);

                // The field is replaced with a new ArrayList rather than changed in place, so
                // callers still holding the previous list keep an unchanged copy.
                _FilteredArrayList = CopyToArrayList(list);
            }
        }

        public virtual bool CanReuseStandardList(object idValue)
        {
			// Null or any non-int value fails this test, so the caller gets the shared snapshot.
			// For example, the string "7" returns true here.
			if (!(idValue is int?)) {
				return true; // "PricingSchemeId" is an integer, so can't be matched by idValue
			}

			ArrayList filteredList = GetFilteredArrayList();
			// A probe object that carries only the id is used for both Contains checks.
			PricingSchemeCacheObject key = new PricingSchemeCacheObject();
			key.PricingSchemeId = (int)idValue;
			if (filteredList.Contains(key) ||
				!PricingSchemeCacheListManager.Instance.Cache.Contains(key))
				return true; // the standard list already holds the item, or there is nothing to include

			return false; // the item has to be added to a separate list
		}

        public virtual System.Collections.ArrayList GetFilteredArrayList(
            object includeValue)
        {
            if (CanReuseStandardList(includeValue))
                return _FilteredArrayList; // switching vends would break nothing

            using (FilterSortBindingList<PricingSchemeCacheObject> list = 
                FilterSortBindingList<PricingSchemeCacheObject>.New(
                    PricingSchemeCacheListManager.Instance.Cache))
            {
                CompoundFilterProvider vendFilter = new CompoundFilterProvider();
                // The usual filter is wrapped as one condition, and the requested id is added as
                // an include filter, so that item can appear beside the normally filtered items.
                vendFilter.addFilter(new SimpleFilter(null, new Csla.FilterProvider(filter.Filter), null));
                vendFilter.addIncludeFilter(
					new SimpleFilter("PricingSchemeId", includeValue));

				list.ApplyFilterSort(vendFilter, "Name", System.ComponentModel.ListSortDirection.Ascending);

                return CopyToArrayList(list);
            }
        }

        protected virtual ArrayList CopyToArrayList(
            FilterSortBindingList<PricingSchemeCacheObject> list)
        {
            // Capacity is set to the filtered count, so adding the items never has to grow the
            // list.
            ArrayList temp = new ArrayList(list.Count);
            foreach (PricingSchemeCacheObject obj in list)
            {
                temp.Add(obj);
            }
            return temp;
        }
    }
}
