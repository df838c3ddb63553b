/*
 * Keeps a filtered snapshot of the currency cache for one CompoundFilterProvider, sorted by
 * Description ascending and stored as an ArrayList. The constructor builds the snapshot, then
 * subscribes to the manager's update event. Each update rebuilds the snapshot from the manager's
 * Cache and then raises this object's own event. GetFilteredArrayList(includeValue) returns the
 * shared snapshot unless the requested id is cached but filtered out; in that case it builds an
 * unstored one-off list with the same sort.
 */
using System;
using Csla.Core;
using log4net;
using System.Collections;
using Csla;
using Renrenex.Rapid.Base;
using System.Reflection;
namespace Renrenex.Rapid.Module
{
    public class GenCurrencyFilteredCacheList :  IFilteredCacheList
    {
        #region Standard Implementation

        protected CompoundFilterProvider filter;
        /// <summary>
        /// Replaced as a whole on each rebuild, so callers holding an earlier reference keep the
        /// previous snapshot.
        /// </summary>
        protected ArrayList _FilteredArrayList;

		/// <summary>
		/// Used only for the update subscription; rebuilds and lookups read
		/// CurrencyCacheListManager.Instance directly.
		/// </summary>
		public virtual ICacheListManager CacheListManager 
		{
    		get { return CurrencyCacheListManager.Instance; }
		}

        internal GenCurrencyFilteredCacheList(CompoundFilterProvider filter)
        {
            this.filter = filter;
            // Building before subscribing means the snapshot exists before any update event can
            // arrive.
            RebuildFilteredArrayList();
            ((ICacheUpdater)CacheListManager).WeakSubscribe(new EventHandler(CacheListManager_CacheUpdatedEvent));
        }

		/// <summary>
		/// Runs on the thread the manager raises its event from; this object's subscribers are
		/// notified only after the rebuild completes.
		/// </summary>
		protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
		{
            RebuildFilteredArrayList();

            // raise updated event
            RaiseUpdateEvent();
		}

    	private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
    
        public void WeakSubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.AddHandler(handler);
        }
        
        public void Unsubscribe(EventHandler handler)
        {
            this.cacheUpdatedEvent.RemoveHandler(handler);
        }

        private void RaiseUpdateEvent()
        {
            this.cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the current reference without taking the TimedLock used by rebuilds.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList()
        {
            return _FilteredArrayList;
        }

        public virtual void RebuildFilteredArrayList()
        {
            using (TimedLock lck = TimedLock.Lock(this))
            {
                // create filtered cached list            

                using (FilterSortBindingList<CurrencyCacheObject> unfilteredList = FilterSortBindingList<CurrencyCacheObject>.New(CurrencyCacheListManager.Instance.Cache))
                {
                    // Filters and sorts by Description ascending, so the snapshot comes out in
                    // that order.
                    unfilteredList.ApplyFilterSort(this.filter, "Description", System.ComponentModel.ListSortDirection.Ascending);
                    _FilteredArrayList = CopyToArrayList(unfilteredList);
                }
            }
        }

        /// <summary>
        /// Returns false only when idValue is an int whose currency is cached but absent from the
        /// snapshot. For example, a cached id 3 excluded by the filter gives false; an uncached id,
        /// null, or a non-int value gives true.
        /// </summary>
        public virtual bool CanReuseStandardList(object idValue)
        {
            if (!(idValue as int?).HasValue)
                return true;

            ArrayList cachedList = GetFilteredArrayList();

            // A probe holding only CurrencyId; both Contains checks depend on
            // CurrencyCacheObject's equality.
            CurrencyCacheObject tempCacheObject = new CurrencyCacheObject();
            tempCacheObject.CurrencyId = (int)idValue;

            if (!cachedList.Contains(tempCacheObject) && CurrencyCacheListManager.Instance.Cache.Contains(tempCacheObject))
                return false;
            else
                return true;
        }

        /// <summary>
        /// When the selected currency would be missing from the snapshot, builds a fresh list from
        /// the current cache. That list combines the existing filter with an include filter on
        /// CurrencyId, sorted the same way.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList(object includeValue)
        {
            if (CanReuseStandardList(includeValue))
            {
                return _FilteredArrayList;
            }
            else
            {
                using (FilterSortBindingList<CurrencyCacheObject> unfilteredList = FilterSortBindingList<CurrencyCacheObject>.New(CurrencyCacheListManager.Instance.Cache))
                {
                    CompoundFilterProvider filterAndInclude = new CompoundFilterProvider();
                    // The existing compound filter's Filter becomes one member of a new compound
                    // filter; this.filter itself is left unchanged.
                    filterAndInclude.addFilter(new SimpleFilter(null, new FilterProvider(this.filter.Filter)));
                    filterAndInclude.addIncludeFilter(new SimpleFilter("CurrencyId", includeValue));

                    unfilteredList.ApplyFilterSort(filterAndInclude, "Description", System.ComponentModel.ListSortDirection.Ascending);
                    return CopyToArrayList(unfilteredList);
                }
            }
        }

        /// <summary>
        /// Keeps the sorted order by copying in enumeration order into an ArrayList presized to the
        /// count.
        /// </summary>
        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<CurrencyCacheObject> list)
        {
            ArrayList returnArray = new ArrayList(list.Count);
            foreach (CurrencyCacheObject t in list)
            {
                returnArray.Add(t);
            }
            return returnArray;
        }

        #endregion
    }
}
