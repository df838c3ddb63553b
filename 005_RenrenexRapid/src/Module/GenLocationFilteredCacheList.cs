/*
 * Shows a filtered, name-sorted view of the location cache. The constructor builds the view at
 * once and subscribes weakly to the cache manager. Each cache update rebuilds the view and passes
 * the event on to this class's own weak subscribers. A caller that needs a specific id the filter
 * excludes can get a one-off list that also includes that id.
 */
using System;
using System.Collections;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public class GenLocationFilteredCacheList : IFilteredCacheList
	{
        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        protected CompoundFilterProvider filter;
        internal GenLocationFilteredCacheList(CompoundFilterProvider filter)
        {
            // The filter must be set before RebuildFilteredArrayList runs below, because the
            // rebuild applies it.
            this.filter = filter;

            // Prime the arraylist
            RebuildFilteredArrayList();

            ((ICacheUpdater)this.CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
        }

        /// <summary>
        /// Rebuilds first, so subscribers that read GetFilteredArrayList see the new contents.
        /// </summary>
        protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            RebuildFilteredArrayList();
            RaiseUpdateEvent();
        }


        public virtual ICacheListManager CacheListManager
        {
			get
			{
                return LocationCacheListManager.Instance;
            }
        }

        // **** Cache Update Event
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
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }



        protected ArrayList _FilteredArrayList;
		public virtual ArrayList GetFilteredArrayList()
		{
            return _FilteredArrayList;
        }
		/// <summary>
		/// Replaces the ArrayList instead of changing it in place, so a list already handed out
		/// stays as it was.
		/// </summary>
		public virtual void RebuildFilteredArrayList()
		{
            lock (this)
            {
                using (FilterSortBindingList<LocationCacheObject> tempCacheList =
                        FilterSortBindingList<LocationCacheObject>.New(LocationCacheListManager.Instance.Cache))
                {
                    tempCacheList.ApplyFilterSort(filter, "Name", System.ComponentModel.ListSortDirection.Ascending);
                    _FilteredArrayList = CopyToArrayList(tempCacheList);
                }
            }
        }

        /// <summary>
        /// Returns true when idValue is not a boxed int, when the standard list already contains a
        /// matching object, or when the full cache has none, since an extra list could not add
        /// anything in that case. Only an id that is in the cache but filtered out needs a special
        /// list.
        /// </summary>
        public virtual bool CanReuseStandardList(Object idValue)
        {
            if (!(idValue as Nullable<int>).HasValue)
            {
                return true;
            }
            ArrayList SelectedList = GetFilteredArrayList();
            LocationCacheObject testObj = new LocationCacheObject();
            testObj.LocationId = (int) idValue;
            if (SelectedList.Contains(testObj) ||
                !LocationCacheListManager.Instance.Cache.Contains(testObj))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a fresh list on each call instead of caching it. It combines the stored filter
        /// with an include filter on LocationId equal to includeValue and sorts by Name.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList(Object includeValue)
		{
            if (CanReuseStandardList(includeValue))
            {
                return GetFilteredArrayList();
            }

            using (FilterSortBindingList<LocationCacheObject> tempCacheList =
                    FilterSortBindingList<LocationCacheObject>.New(LocationCacheListManager.Instance.Cache)) {
				CompoundFilterProvider newFilter = new CompoundFilterProvider();
                newFilter.addFilter(new SimpleFilter(null, new Csla.FilterProvider(this.filter.Filter), null));
                newFilter.addIncludeFilter(new SimpleFilter("LocationId", includeValue));

                tempCacheList.ApplyFilterSort(newFilter, "Name", System.ComponentModel.ListSortDirection.Ascending);
                return CopyToArrayList(tempCacheList);
			}
        }

        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<LocationCacheObject> list)
        {
            ArrayList returnValue = new ArrayList(list.Count);
            foreach (LocationCacheObject obj in list)
            {
                returnValue.Add(obj);
            }
            return returnValue;
        }
	}
}
