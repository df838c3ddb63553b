/*
 * Keeps a filtered snapshot of the shared inventory total cache as an ArrayList and notifies its
 * own subscribers after rebuilding it. The constructor builds the first snapshot and then
 * subscribes to the cache manager, whose update event triggers a rebuild followed by this object's
 * event. GetFilteredArrayList with an include value returns the stored snapshot unless that ProdId
 * exists in the full cache but was filtered out; in that case it builds a one-off list from the
 * filter combined with an include filter on ProdId.
 */
using System;
using System.Collections;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	public class GenInventoryTotalFilteredCacheList : IFilteredCacheList
	{
        
		private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
        
		internal GenInventoryTotalFilteredCacheList(CompoundFilterProvider filter)
		{
			this.filter = filter;
			// Built before subscribing, so the snapshot exists before any update callback can
			// replace it.
			RebuildFilteredArrayList();
            
			((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
		}

		protected CompoundFilterProvider filter;
		protected ArrayList _FilteredArrayList;

		public virtual ICacheListManager CacheListManager
		{
			get
			{
				// RebuildFilteredArrayList and the lookups below read
				// InventoryTotalCacheListManager.Instance directly, so overriding this property
				// only changes which manager is subscribed to.
				return InventoryTotalCacheListManager.Instance;
			}
		}

		protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
		{
			RebuildFilteredArrayList();
			RaiseUpdateEvent();
		}

		#region IFilteredCacheList members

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
			return this._FilteredArrayList;
		}

		public virtual void RebuildFilteredArrayList()
		{
			// Serialises rebuilds on this object; readers of _FilteredArrayList take no lock and
			// get whichever list the field holds, since it is replaced whole.
			using( TimedLock.Lock(this) )
			{
				using(FilterSortBindingList<InventoryTotalCacheObject> list = FilterSortBindingList<InventoryTotalCacheObject>.New(InventoryTotalCacheListManager.Instance.Cache))
				{
					list.ApplyFilter(filter);
					this._FilteredArrayList = CopyToArrayList(list);
				}
			}
		}

		public virtual bool CanReuseStandardList(object idValue)
		{
			// Null or non-int values need no extra row, so the snapshot is used.
			if(idValue == null || !(idValue as int?).HasValue) { return true; }
			ArrayList filteredList = GetFilteredArrayList();
			InventoryTotalCacheObject item = new InventoryTotalCacheObject();
			item.ProdId = (int)idValue;
			// A probe object carrying only ProdId is used for both checks. For id 7: present in
			// the snapshot, reuse; absent from the whole cache, reuse since nothing could be
			// added; in the cache but filtered out, build a new list.
			if(filteredList.Contains(item) || !InventoryTotalCacheListManager.Instance.Cache.Contains(item)) { return true; }
			return false;
		}

		public virtual ArrayList GetFilteredArrayList(object includeValue)
		{
			if(CanReuseStandardList(includeValue)) { return this._FilteredArrayList; }
			using(FilterSortBindingList<InventoryTotalCacheObject> list = FilterSortBindingList<InventoryTotalCacheObject>.New(InventoryTotalCacheListManager.Instance.Cache))
			{
				CompoundFilterProvider combinedFilter = new CompoundFilterProvider();
				// Initial value is deliberately null so as to be ignored
				combinedFilter.addFilter(new SimpleFilter(null, new FilterProvider(filter.Filter), null));
				combinedFilter.addIncludeFilter(new SimpleFilter("ProdId", includeValue));
				list.ApplyFilter(combinedFilter);
				return CopyToArrayList(list);
			}
		}

		protected virtual ArrayList CopyToArrayList(FilterSortBindingList<InventoryTotalCacheObject> list)
		{
			// Capacity is preset to the filtered count so the copy needs no resizing.
			ArrayList returnArray = new ArrayList(list.Count);
			foreach(InventoryTotalCacheObject item in list)
			{
				returnArray.Add(item);
			}
			return returnArray;
		}


		#endregion

	}
}
