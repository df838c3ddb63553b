namespace Renrenex.Rapid.Module
{
  using System;
	using System.Collections;
	
	using Csla;

  using Renrenex.Rapid.Base;
  
  /// <summary> Represents a business filtered cache list object.</summary>
  /// <remarks> Auto-generated base class. </remarks>
  public class GenPaymentTermsFilteredCacheList : IFilteredCacheList
  {
    #region " Attributes & Properties "

    protected CompoundFilterProvider filter;
    #region " ICacheList Members "

    public virtual ICacheListManager CacheListManager
    {
      get { return PaymentTermsCacheListManager.Instance; }
    }

    #endregion

    #endregion

    #region " Constructors "
    
    internal GenPaymentTermsFilteredCacheList(CompoundFilterProvider filter)
    {
      this.filter = filter;
      // Built before the subscription, so the list already holds data when the first cache update
      // arrives.
      RebuildFilteredArrayList();
      // A weak subscription, so the cache manager does not by itself keep this list alive.
      CacheListManager.WeakSubscribe(CacheListManager_CacheUpdatedEvent);
    }
    
    #endregion

    #region " Event Handlers "
    
    protected virtual void CacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
    {
      RebuildFilteredArrayList();
      // Rebuild first, so subscribers see the new list when the event fires.
      RaiseUpdateEvent();
    }
    #endregion
    
    #region " Event Implementation "

    WeakEvent<EventArgs> cacheUpdatedEvent = new WeakEvent<EventArgs>();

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

    #region " Public Methods "

    #region Reusable Filtered ArrayList

    protected ArrayList _FilteredArrayList;

    /// <summary>
    /// Gets the filtered list as a standard/arrraylist type.
    /// </summary>
    public virtual ArrayList GetFilteredArrayList()
    {
      return _FilteredArrayList;
    }

    /// <summary>
    /// Rebuild the filtered arraylist if the cached list was updated.
    /// </summary>
    public virtual void RebuildFilteredArrayList()
    {
      using (TimedLock.Lock(this))
      {
        using (FilterSortBindingList<PaymentTermsCacheObject> tempList =
          FilterSortBindingList<PaymentTermsCacheObject>.New(PaymentTermsCacheListManager.Instance.Cache))
        {
          // Entries are sorted by Name ascending, so every caller gets the same order.
          tempList.ApplyFilterSort(filter, "Name", System.ComponentModel.ListSortDirection.Ascending);
          // The field is replaced by a new list rather than filled in place, so callers holding
          // the old list never see it change mid-read.
          _FilteredArrayList = CopyToArrayList(tempList);
        }
      }
    }

    public virtual bool CanReuseStandardList(object idValue)
    {
      // Anything that is not a boxed int, null included, uses the standard filtered list.
      if (!(idValue is int?))
      {
        return true;
      }

      ArrayList list = GetFilteredArrayList();
      PaymentTermsCacheObject o = new PaymentTermsCacheObject();
      // A probe object carrying only the id; Contains finds a match through the cache object's own
      // equality.
      o.PaymentTermsId = (int)idValue;
      if (list.Contains(o))
      {
        // If the filtered list already contains the requested value,
        // return the regular list
        return true;
      }

      // An id that is not in the cache at all can't be added, so the standard list is used.
      if (!PaymentTermsCacheListManager.Instance.Cache.Contains(o))
      {
        // If the list doesn't even contain the value requested,
        // return the filtered list
        return true;
      }

      // We've determined the requested value is not included in the
      // filtered list, and it is included in the complete list. We
      // need to return the custom querying method.
      return false;
    }

    public virtual ArrayList GetFilteredArrayList(object includeValue)
    {
      if (CanReuseStandardList(includeValue))
      {
        return _FilteredArrayList;
      }

      // Need to build a unique, custom querying method
      using (FilterSortBindingList<PaymentTermsCacheObject> tempList =
          FilterSortBindingList<PaymentTermsCacheObject>.New(PaymentTermsCacheListManager.Instance.Cache))
      {
        CompoundFilterProvider filterClone = new CompoundFilterProvider();
        // The existing filter is wrapped, and an include filter on PaymentTermsId keeps the
        // requested entry even when that filter would drop it.
        filterClone.addFilter(new SimpleFilter((string)null, new FilterProvider(filter.Filter), (object)null));
        filterClone.addIncludeFilter(new SimpleFilter("PaymentTermsId", includeValue));
        tempList.ApplyFilterSort(filterClone, "Name", System.ComponentModel.ListSortDirection.Ascending);
        // This list is built for the one call and is never stored in _FilteredArrayList.
        return CopyToArrayList(tempList);
      }
    }

    protected virtual ArrayList CopyToArrayList(FilterSortBindingList<PaymentTermsCacheObject> list)
    {
      ArrayList result = new ArrayList(list.Count);
      foreach (PaymentTermsCacheObject item in list)
      {
        result.Add(item);
      }
      return result;
    }

    #endregion
    #endregion
  }

}
