/*
 * Keeps a name-sorted ArrayList snapshot of the item tax code cache, limited to entries that pass
 * a compound filter, and rebuilds it each time the tax code cache manager reports an update. The
 * constructor builds the first snapshot and then subscribes to the manager. Each update rebuilds
 * the snapshot and then notifies this object's own subscribers. Callers read the shared snapshot,
 * or ask for a variant that also admits one tax code id the filter would hide.
 */
using log4net;
using System;
using System.Collections;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class GenItemTaxCodeFilteredCacheList : IFilteredCacheList
    {

        /// <summary>
        /// Applied on every rebuild, and used as the base of the one-off include variant.
        /// </summary>
        protected CompoundFilterProvider filter;
        /// <summary>
        /// Each rebuild assigns a new ArrayList rather than changing this one, so a reference
        /// handed out earlier keeps its old contents.
        /// </summary>
        protected ArrayList _FilteredArrayList;

        public virtual ICacheListManager CacheListManager
        {
            get { return ItemTaxCodeCacheListManager.Instance; }
        }

        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        internal GenItemTaxCodeFilteredCacheList(CompoundFilterProvider filter)
        {
            this.filter = filter;
            // Building before subscribing ensures the snapshot exists before any update handler
            // can run.
            RebuildFilteredArrayList();
            ((ICacheUpdater)CacheListManager).WeakSubscribe(new EventHandler(CacheListManager_CacheUpdatedEvent));
        }

        protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            // Rebuilding first means subscribers that read the list when notified see the new
            // data.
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

        public virtual void RebuildFilteredArrayList()
        {
            FilterSortBindingList<ItemTaxCodeCacheObject> list;
            // Locking on this instance serializes rebuilds from the constructor and from update
            // callbacks.
            using (TimedLock.Lock(this))
            {
                list = FilterSortBindingList<ItemTaxCodeCacheObject>.New(ItemTaxCodeCacheListManager.Instance.Cache);
                try
                {
                    // Sorting by Name ascending gives the snapshot a stable display order.
                    list.ApplyFilterSort(filter, "Name", ListSortDirection.Ascending);
                    _FilteredArrayList = CopyToArrayList(list);
                }
                finally
                {
                    if (list != null)
                    {
                        ((IDisposable)list).Dispose();
                    }
                }
            }
        }

        public virtual bool CanReuseStandardList(object idValue)
        {
            // The cast gives null for null or for anything that is not a boxed int, and such
            // values are treated as reusable.
            if (!(idValue as Nullable<int>).HasValue)
            {
                return true;
            }
            else
            {
                ArrayList standardList = GetFilteredArrayList();
                ItemTaxCodeCacheObject testItem = new ItemTaxCodeCacheObject();
                testItem.ItemTaxCodeId = (int)idValue;
                // Both lookups rely on cache object equality with only ItemTaxCodeId set. The
                // result is false only when the id exists in the cache but the filter removed it;
                // for example, a cached id 7 that the filter excludes yields false.
                if (standardList.Contains(testItem) || !ItemTaxCodeCacheListManager.Instance.Cache.Contains(testItem))
                {
                    return true;
                }
                return false;
            }
        }

        public virtual ArrayList GetFilteredArrayList(object includeValue)
        {
            if (CanReuseStandardList(includeValue))
            {
                return _FilteredArrayList;
            }
            // This list is built on every such call and never stored, so it does not replace the
            // shared snapshot.
            using (FilterSortBindingList<ItemTaxCodeCacheObject> list = FilterSortBindingList<ItemTaxCodeCacheObject>.New(ItemTaxCodeCacheListManager.Instance.Cache))
            {
                CompoundFilterProvider include = new CompoundFilterProvider();
                // The original filter is wrapped as the base, and an include filter on
                // ItemTaxCodeId is added for the requested value.
                include.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter), null));
                include.addIncludeFilter(new SimpleFilter("ItemTaxCodeId", includeValue));
                list.ApplyFilterSort(include, "Name", ListSortDirection.Ascending);
                return CopyToArrayList(list);
            }
        }

        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<ItemTaxCodeCacheObject> list)
        {
            // The capacity is preset to the filtered count, so no regrowth is needed while
            // copying.
            ArrayList retval = new ArrayList(list.Count);
            foreach (ItemTaxCodeCacheObject item in list)
            {
                retval.Add(item);
            }
            return retval;
        }
    }
}
