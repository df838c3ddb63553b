/*
 * Keeps a filtered, sorted copy of the shared inFlowMessageList cache and refreshes it whenever
 * the cache manager reports an update. The constructor stores the filter, builds the first copy
 * and then subscribes weakly to the manager. On each update the copy is rebuilt and then this
 * list's own weak subscribers are notified. Asking for the list with an id returns the stored
 * copy, unless that id is an int found in the main cache but missing from the copy; then a one-off
 * list that also includes it is built and returned.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
namespace Renrenex.Rapid.Module {
public class GeninFlowMessageListFilteredCacheList : IFilteredCacheList
{
 protected CompoundFilterProvider filter;
 protected ArrayList _FilteredArrayList;
 
 public virtual ICacheListManager CacheListManager
 {
  get
  {
   return inFlowMessageListCacheListManager.Instance;
  }
 }
 
 private WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();
 
 
 #region BusinessLogic
 
 internal GeninFlowMessageListFilteredCacheList(CompoundFilterProvider filter)
 {
  this.filter = filter;
  
  // Building before subscribing means _FilteredArrayList is already set once construction
  // finishes.
  this.RebuildFilteredArrayList();
  CacheListManager.WeakSubscribe(new EventHandler(CacheListManager_CacheUpdatedEvent));
 }
 
 protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
 {
  RebuildFilteredArrayList();
  // The rebuild comes first, so handlers that call GetFilteredArrayList see the new contents.
  RaiseUpdateEvent();
 }
 #region BusinessRules
 // Code in the partial class
 #endregion
 
 #endregion
 
 #region Cache Observer Pattern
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
 #endregion
 #region FilteredCacheListMethods
 
 public virtual ArrayList GetFilteredArrayList()
 {
  return this._FilteredArrayList;
 }
 
 public virtual void RebuildFilteredArrayList()
 {
  // Rebuilds are serialized on this instance, and the field is swapped for a new ArrayList, so a
  // list a caller already holds is not altered.
  using(TimedLock.Lock(this))
  {
   
   using(FilterSortBindingList<inFlowMessageListCacheObject> list = FilterSortBindingList<inFlowMessageListCacheObject>.New(inFlowMessageListCacheListManager.Instance.Cache))
   {
    list.ApplyFilterSort(filter, "MsgContent", ListSortDirection.Ascending);
    
    // Copy to ArrayList
    this._FilteredArrayList = CopyToArrayList(list);
   }
  }
 }
 
 public virtual bool CanReuseStandardList(object idValue)
 {
  // A null or non-int id (for example the string "5") gives nothing to add, so the standard list
  // is reused.
  if(!(idValue as int?).HasValue)
  {
   return true;
  }
  
  ArrayList CurrentArrayList = GetFilteredArrayList();
  // if we already have the id, we do not need to add anything, and can reuse the list
  inFlowMessageListCacheObject findItem = new inFlowMessageListCacheObject();
  findItem.inFlowMessageId = (int)idValue;
  // The match depends on the cache object's Equals, because the probe object has only
  // inFlowMessageId set.
  if(CurrentArrayList.Contains(findItem))
  {
   return true;
  }
  
  // to know if new standard list need to be rebuilded.
  // is checked against main Cache, not just the filered subset
  if(!(inFlowMessageListCacheListManager.Instance.Cache.Contains(findItem)))
  {
   // An id unknown to the main cache could not be added by the include filter, so the standard
   // list still serves.
   return true;
  }
  
  return false;
 }
 
 public virtual ArrayList GetFilteredArrayList(object includeValue)
 {
  if(CanReuseStandardList(includeValue))
   return this._FilteredArrayList;
  
  using(FilterSortBindingList<inFlowMessageListCacheObject> list = FilterSortBindingList<inFlowMessageListCacheObject>.New(inFlowMessageListCacheListManager.Instance.Cache))
  {
 	CompoundFilterProvider mergeFilter = new CompoundFilterProvider();
		// Wraps the existing filter's predicate so the merged filter keeps every item it already
		// allowed.
		mergeFilter.addFilter(new SimpleFilter(null,  new Csla.FilterProvider(this.filter.Filter)));
		// The include filter adds the requested id's row; the result is returned without replacing
		// _FilteredArrayList.
		mergeFilter.addIncludeFilter(new SimpleFilter("inFlowMessageId", includeValue));
   
   list.ApplyFilterSort(mergeFilter, "MsgContent", ListSortDirection.Ascending);
   
   // Copy to ArrayList
   return CopyToArrayList(list);
  }
 }
 
 protected virtual ArrayList CopyToArrayList(FilterSortBindingList<inFlowMessageListCacheObject> list)
 {
  ArrayList newList = new ArrayList(list.Count);
  foreach(inFlowMessageListCacheObject o in list)
  {
   newList.Add(o);
  }
  return newList;
 }
 #endregion
 
}
} // Renrenex.Rapid.Module
