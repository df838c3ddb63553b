/*
 * Keeps a filtered, name-sorted snapshot of the shared order tax code cache and refreshes it
 * whenever the cache manager reports an update. The constructor builds the first snapshot and then
 * weakly subscribes to the manager; each cache update rebuilds the snapshot and then notifies this
 * object's own weak subscribers. Callers that must show an id the filter would drop get a one-off
 * list that adds that id, while the stored snapshot serves every other call.
 */
using System;
using Csla.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using System.Collections;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
    public class GenOrderTaxCodeFilteredCacheList : IFilteredCacheList
    {

        protected CompoundFilterProvider filter;
        protected ArrayList _FilteredArrayList;

        public virtual ICacheListManager CacheListManager
        {
            get
            {
                return OrderTaxCodeCacheListManager.Instance;
            }
        }

        WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        /// <summary>
        /// The snapshot is built before subscribing, so the update handler only ever runs once a
        /// snapshot exists.
        /// </summary>
        internal GenOrderTaxCodeFilteredCacheList(CompoundFilterProvider filter)
        {
            this.filter = filter;
            RebuildFilteredArrayList();
            ((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
        }

        /// <summary>
        /// Rebuild comes first so subscribers reacting to the event read the new snapshot.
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

        /// <summary>
        /// Returns the stored ArrayList itself, not a copy; a rebuild assigns a new list to the
        /// field instead of changing the one already handed out.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList()
        {
            return _FilteredArrayList;
        }

        public virtual void RebuildFilteredArrayList()
        {
            // Locks this instance so two rebuilds triggered close together do not interleave their
            // copy and assignment.
            using (TimedLock.Lock(this))
            {
                // Copy ArrayList
                using (FilterSortBindingList<OrderTaxCodeCacheObject> list = FilterSortBindingList<OrderTaxCodeCacheObject>.New(OrderTaxCodeCacheListManager.Instance.Cache))
                {
                    // Applies the stored filter and sorts by Name ascending, then copies into a
                    // plain ArrayList so the binding list can be disposed when the using block
                    // ends.
                    list.ApplyFilterSort(filter, "Name", ListSortDirection.Ascending);
                    _FilteredArrayList = CopyToArrayList(list);
                }
            }
        }

        public virtual bool CanReuseStandardList(object idValue)
        {
            // A null id, or a boxed value that is not an int, gives null here and falls back to
            // the standard list.
            int? includeValue = idValue as int?;
            if(includeValue == null) //We don't know what to do with a null id, so we'll just return standard list.
                return true;

            ArrayList list = GetFilteredArrayList();
            OrderTaxCodeCacheObject cacheObject = new OrderTaxCodeCacheObject();
            // The probe object carries only the id, so both Contains calls below find a match only
            // through the cache object's equality comparing ids.
            cacheObject.OrderTaxCodeId = (int)includeValue;

            //If the current filtered list contains the include value,
            //or if it doesn't matter because the global list doesn't contain it
            //we can return true.
            if (list.Contains(cacheObject) || !OrderTaxCodeCacheListManager.Instance.Cache.Contains(cacheObject))
                return true;

            // Reached only when the id exists in the full cache but the filter removed it, for
            // example id 7 present in the cache and absent from the snapshot.
            return false;
        }

        public virtual ArrayList GetFilteredArrayList(object includeValue)
        {
            //If we can use the standard list, we will.
            if (CanReuseStandardList(includeValue))
                return _FilteredArrayList;

            // Copy ArrayList
            using (FilterSortBindingList<OrderTaxCodeCacheObject> list = FilterSortBindingList<OrderTaxCodeCacheObject>.New(OrderTaxCodeCacheListManager.Instance.Cache))
            {
                CompoundFilterProvider customFilter = new CompoundFilterProvider();
                // Wraps the stored provider's Filter so the one-off list keeps the normal
                // filtering, then adds an include filter on OrderTaxCodeId for the requested
                // value.
                customFilter.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter), null));
                customFilter.addIncludeFilter(new SimpleFilter("OrderTaxCodeId", includeValue));
                list.ApplyFilterSort(customFilter, "Name", ListSortDirection.Ascending);
                // Built on every such call and never stored, so the shared snapshot is left
                // unchanged.
                return CopyToArrayList(list);
            }
        }

        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<OrderTaxCodeCacheObject> list)
        {
            ArrayList al = new ArrayList(list.Count);

            foreach (OrderTaxCodeCacheObject obj in list)
                al.Add(obj);

            return al;
        }
    }
}
