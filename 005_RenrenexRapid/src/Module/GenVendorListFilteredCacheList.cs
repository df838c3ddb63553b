/*
 * Presents a filtered, Name-sorted view of the vendor cache as an ArrayList for lookup lists. The
 * view is built when the object is created and rebuilt each time the cache manager reports an
 * update, after which this object's own subscribers are notified. A lookup that must show a given
 * vendor can get a separate one-off list that includes that vendor when the standard view lacks
 * it.
 */
using System;
using System.Reflection;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using SD = System.Data.SqlClient;
using System.Collections;
using Renrenex.Rapid.Base;
using System.ComponentModel;
using System.Linq;

namespace Renrenex.Rapid.Module
{
    public class GenVendorListFilteredCacheList : IFilteredCacheList
    {
        protected CompoundFilterProvider filter;
        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        protected ArrayList _FilteredArrayList;

        /// <summary>
        /// Override this property if the CacheListManager is other than the default.
        /// If you don't want to set it, you don't have to.
        /// </summary>
        public virtual ICacheListManager CacheListManager
        {
            get
            {
                return VendorListCacheListManager.Instance;
            }
        }

        /// <summary>
        /// Builds the list before subscribing, so it already holds data when the first update event
        /// arrives.
        /// </summary>
        internal GenVendorListFilteredCacheList(CompoundFilterProvider filter)
        {
            this.filter = filter;
            RebuildFilteredArrayList();
            ((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
        }

        /// <summary>
        /// Runs on whichever thread the manager raises its event on; for VendorListCacheListManager
        /// that is a thread-pool thread.
        /// </summary>
        protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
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
        private void RaiseUpdateEvent()
        {
            cacheUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        public virtual ArrayList GetFilteredArrayList()
        {
            return _FilteredArrayList;
        }

        /// <summary>
        /// Wraps the current cache in a disposable FilterSortBindingList, applies the filter, sorts
        /// by Name ascending and copies the result into a new ArrayList. The lock serialises
        /// concurrent rebuilds, and readers see the new list only once the field is replaced.
        /// </summary>
        public virtual void RebuildFilteredArrayList()
        {
            using (TimedLock.Lock(this))
            {
                using (FilterSortBindingList<VendorListCacheObject> sortableList = FilterSortBindingList<VendorListCacheObject>.New(VendorListCacheListManager.Instance.Cache))
                {
                    sortableList.ApplyFilterSort(this.filter, "Name", ListSortDirection.Ascending);
                    _FilteredArrayList = CopyToArrayList(sortableList);
                }
            }
        }

        /// <summary>
        /// Any value that is not a boxed int, including null, allows the standard list. For an int,
        /// the standard list is reusable when it already contains an item equal to one with that
        /// VendorId, or when the full cache has no such item to add.
        /// </summary>
        public virtual bool CanReuseStandardList(object idValue)
        {
            if ((idValue is int?) == false)
            {
                return true; // the standard list can be reused when idValue is null
            }
            ArrayList list = GetFilteredArrayList();
            VendorListCacheObject compareItem = new VendorListCacheObject();
            compareItem.VendorId = (int) idValue;
            if ((list.Contains(compareItem)) || (VendorListCacheListManager.Instance.Cache.Contains(compareItem) == false))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Otherwise builds a one-off list from the cache that combines the existing filter with an
        /// include filter on VendorId for the value, sorted by Name. This list is not stored.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList(object includeValue)
        {
            if (CanReuseStandardList(includeValue))
            {
                return _FilteredArrayList;
            }
            using (FilterSortBindingList<VendorListCacheObject> sortableList = FilterSortBindingList<VendorListCacheObject>.New(VendorListCacheListManager.Instance.Cache))
            {
                CompoundFilterProvider newFilter = new CompoundFilterProvider();
                newFilter.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter), null));
                newFilter.addIncludeFilter(new SimpleFilter("VendorId", includeValue));
                sortableList.ApplyFilterSort(newFilter, "Name", ListSortDirection.Ascending);
                return CopyToArrayList(sortableList);
            }
        }

        /// <summary>
        /// Copies the items into a new ArrayList, sized to the list count and kept in the list's
        /// order.
        /// </summary>
        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<VendorListCacheObject> list)
        {
            ArrayList result = new ArrayList(list.Count);
            foreach (VendorListCacheObject obj in list)
            {
                result.Add(obj);
            }

            return result;
        }
    }
}
