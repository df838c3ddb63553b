/*
 * Keeps a Name-sorted, filtered snapshot of the receiving-address cache and rebuilds it whenever
 * the shared cache manager reports an update. The constructor builds the first snapshot and then
 * subscribes weakly, and each update rebuilds the snapshot before passing the notice on to this
 * list's own subscribers. When a caller must show one specific record that the filter excludes, a
 * one-off list is built that adds that record back.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module {
  public class GenReceivingAddressFilteredCacheList : IFilteredCacheList {
    protected CompoundFilterProvider filter;
    protected ArrayList _FilteredArrayList;
    
    public virtual ICacheListManager CacheListManager { get { return ReceivingAddressCacheListManager.Instance; } }
    
    private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

    /// <summary>
    /// The snapshot is built before the subscription, so a cache update arriving right away only
    /// rebuilds a list that already exists.
    /// </summary>
    internal GenReceivingAddressFilteredCacheList(CompoundFilterProvider filter) {
      this.filter = filter;
      RebuildFilteredArrayList();
      ((ICacheUpdater)CacheListManager).WeakSubscribe(CacheListManager_CacheUpdatedEvent);
    }

    /// <summary>
    /// Rebuilding comes before raising, so a subscriber that reads GetFilteredArrayList inside its
    /// handler sees the new snapshot.
    /// </summary>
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
      return _FilteredArrayList;
    }
    
    /// <summary>
    /// The filter and sort run under TimedLock on this object, so two rebuilds cannot interleave.
    /// The new ArrayList replaces the field only after it has been filled.
    /// </summary>
    public virtual void RebuildFilteredArrayList() {
      using(TimedLock.Lock(this) ) {
        using( FilterSortBindingList<ReceivingAddressCacheObject> list = FilterSortBindingList<ReceivingAddressCacheObject>.New(ReceivingAddressCacheListManager.Instance.Cache) ) {
          list.ApplyFilterSort(filter, 
            "Name", ListSortDirection.Ascending
            );
          _FilteredArrayList = CopyToArrayList(list);
        }
      }
    }

    /// <summary>
    /// A value that is not a boxed int returns true. Otherwise the probe object carries only the
    /// id, so Contains depends on the type's equality. For example, id 5 that is filtered out but
    /// still cached gives false.
    /// </summary>
    public virtual bool CanReuseStandardList(object idValue) {
      if(!(idValue as int?).HasValue) return true;
      ArrayList fal = GetFilteredArrayList();
      ReceivingAddressCacheObject o = new ReceivingAddressCacheObject();
      o.ReceivingAddressId = (int)idValue;
      if(fal.Contains(o)) return true;
      if(!ReceivingAddressCacheListManager.Instance.Cache.Contains(o)) return true;
      return false;
    }

    public virtual ArrayList GetFilteredArrayList(object includeValue) {
      if(CanReuseStandardList(includeValue)) return _FilteredArrayList;
      
      using( FilterSortBindingList<ReceivingAddressCacheObject> list = FilterSortBindingList<ReceivingAddressCacheObject>.New(ReceivingAddressCacheListManager.Instance.Cache) ) {
        CompoundFilterProvider newFilter = new CompoundFilterProvider();
        // The existing filter is wrapped as one sub-filter, and the include filter adds back the
        // row whose ReceivingAddressId equals includeValue.
        newFilter.addFilter( new SimpleFilter(null, new FilterProvider(filter.Filter), null) );
        newFilter.addIncludeFilter( new SimpleFilter("ReceivingAddressId", includeValue) );
        
        list.ApplyFilterSort(newFilter, 
          "Name", ListSortDirection.Ascending
          );
        return CopyToArrayList(list);
      }
    }

    protected virtual ArrayList CopyToArrayList(FilterSortBindingList<ReceivingAddressCacheObject> list) {
      ArrayList arr = new ArrayList(list.Count);
      foreach( ReceivingAddressCacheObject obj in list) {
        arr.Add(obj);
      }
      return arr;
    }
  }
}
