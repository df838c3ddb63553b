/*
 * Keeps an ArrayList snapshot of the shared DocTemplateOptions cache filtered by one
 * CompoundFilterProvider, and rebuilds it whenever the cache manager reports an update before
 * re-raising that update to its own subscribers. GetFilteredArrayList(object) can return a variant
 * that also holds one given id, built only when the standard snapshot lacks an item the cache does
 * hold.
 */
using System;
using System.Collections;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class GenDocTemplateOptionsFilteredCacheList : IFilteredCacheList
    {
        protected CompoundFilterProvider filter;
        protected ArrayList _FilteredArrayList;

        public virtual ICacheListManager CacheListManager
        {
            get { return DocTemplateOptionsCacheListManager.Instance; }
        }

        private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

        /// <summary>
        /// The first snapshot is built before subscribing, so a constructed instance already has a
        /// list to return.
        /// </summary>
        internal GenDocTemplateOptionsFilteredCacheList(CompoundFilterProvider filter)
        {
            this.filter = filter;

            RebuildFilteredArrayList();

            ((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
        }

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
        /// Copying into a new ArrayList lets the result outlive the disposed FilterSortBindingList;
        /// the shared snapshot is replaced in one assignment under the TimedLock.
        /// </summary>
        public virtual void RebuildFilteredArrayList()
        {
            using (TimedLock sync = TimedLock.Lock(this))
            {
                FilterSortBindingList<DocTemplateOptionsCacheObject> sortedList
                    = FilterSortBindingList<DocTemplateOptionsCacheObject>.New(DocTemplateOptionsCacheListManager.Instance.Cache);
                try
                {
                    sortedList.ApplyFilter(filter);
                    _FilteredArrayList = CopyToArrayList(sortedList);
                }
                finally
                {
                    if (sortedList != null)
                        sortedList.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when idValue is not an int, when a probe object with that id is already in
        /// the standard snapshot, or when the cache has no such item; false only for an item the
        /// cache holds but the filter hides, for example a filtered-out id 7 that a record still
        /// refers to.
        /// </summary>
        public virtual bool CanReuseStandardList(object idValue)
        {
            Nullable<int> id = idValue as Nullable<int>;

            if (!id.HasValue)
                return true;

            ArrayList standardFilteredArrayList = GetFilteredArrayList();

            DocTemplateOptionsCacheObject key = new DocTemplateOptionsCacheObject();
            key.DocTemplateOptionsId = id.Value;

            if (standardFilteredArrayList.Contains(key) || !DocTemplateOptionsCacheListManager.Instance.Cache.Contains(key))
                return true;

            return false;
        }

        /// <summary>
        /// The one-off list wraps the standing filter and adds an include filter on
        /// DocTemplateOptionsId; it is not stored, so it is rebuilt on each call that needs it.
        /// </summary>
        public virtual ArrayList GetFilteredArrayList(object includeValue)
        {
            if (CanReuseStandardList(includeValue))
                return _FilteredArrayList;

            using (FilterSortBindingList<DocTemplateOptionsCacheObject> sortedList
                = FilterSortBindingList<DocTemplateOptionsCacheObject>.New(DocTemplateOptionsCacheListManager.Instance.Cache))
            {
                CompoundFilterProvider newFilter = new CompoundFilterProvider();
                newFilter.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter), null));
                newFilter.addIncludeFilter(new SimpleFilter("DocTemplateOptionsId", includeValue));
                sortedList.ApplyFilter(newFilter);

                return CopyToArrayList(sortedList);
            }
        }

        protected virtual ArrayList CopyToArrayList(FilterSortBindingList<DocTemplateOptionsCacheObject> list)
        {
            ArrayList arrayList = new ArrayList(list.Count);
            foreach (DocTemplateOptionsCacheObject o in list)
            {
                arrayList.Add(o);
            }
            return arrayList;
        }
    }
}
