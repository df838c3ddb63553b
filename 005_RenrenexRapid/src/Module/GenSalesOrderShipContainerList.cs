using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Csla.Validation;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// This is a generated base class of <see cref="GenSalesOrderShipContainerList"/> business object.
  /// </summary>
  [Serializable]
  public class GenSalesOrderShipContainerList : BusinessListBase<SalesOrderShipContainerList, SalesOrderShipContainer>
  {
    #region Business Methods

    
    /// <summary>
    /// Returns the item's 1-based position, matched by reference, or null if it is not in this
    /// list. For example, the first item gives 1.
    /// </summary>
    public virtual int? GetLineNumber(SalesOrderShipContainer item)
    {
      for (int index = 0; index < this.Count; index++)
      {
        if (item == this[index])
        {
          return index + 1;
        }
      }
      return null;
    }

    /// <summary>
    /// Rebuilds the list with only the containers from temp whose SalesOrderShipLineId equals
    /// parentId. The same item instances are added, not copies.
    /// </summary>
    public virtual void AssignSalesOrderShipContainer(SalesOrderShipContainerList temp, int parentId)
    {
      Clear();
      foreach (SalesOrderShipContainer item in temp)
      {
        if (item.SalesOrderShipLineId == parentId)
        {
          Add(item);
        }
      }
    }

    public virtual void AddNewSalesOrderShipContainer()
    {   
      SalesOrderShipContainer item = SalesOrderShipContainer.NewSalesOrderShipContainer();
      // The item is added before its defaults are set, so DoSetDefaultValues runs on an item
      // already in the list.
      this.Add(item);
      item.DoSetDefaultValues();          
    }

    /// <summary>
    /// Adds a new <see cref="SalesOrderShipContainer"/> item to the collection.
    /// </summary>
    /// <returns>The new <see cref="SalesOrderShipContainer"/> item.</returns>
    public SalesOrderShipContainer AddNew()
    {
      SalesOrderShipContainer salesOrderShipContainer = SalesOrderShipContainer.NewSalesOrderShipContainer();
      this.Add(salesOrderShipContainer);
      salesOrderShipContainer.DoSetDefaultValues();
      return salesOrderShipContainer;
    }

    /// <summary>
    /// Data binding calls this when a grid adds a row. It builds the item the same way AddNew does.
    /// </summary>
    protected override object AddNewCore()
    {
      SalesOrderShipContainer salesOrderShipContainer = SalesOrderShipContainer.NewSalesOrderShipContainer();
      this.Add(salesOrderShipContainer);
      salesOrderShipContainer.DoSetDefaultValues();
      return salesOrderShipContainer;
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="SalesOrderShipContainerList"/> class.
    /// </summary>
    protected GenSalesOrderShipContainerList()
    {
      // Use factory methods and do not use direct creation.
      AllowNew = true;
      // show the framework that this is a child object
      MarkAsChild();
    }
    #endregion

    #region Pseudo Events

    /// <summary>
    /// The list hook runs first, then each container's hook in list order.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenSalesOrderShipLine parent)
    {
      DoBeforeSave(parent);
      foreach (SalesOrderShipContainer obj in this)
      {
        obj.GenDoBeforeSave(parent);
      }
    }
    
    internal virtual void DoBeforeSave(GenSalesOrderShipLine parent)
    { 
    }

    internal virtual void GenDoAfterSave(GenSalesOrderShipLine parent)
    {
      DoAfterSave(parent);
      foreach (SalesOrderShipContainer obj in this)
      {
        obj.GenDoAfterSave(parent);
      }
    }

    internal virtual void DoAfterSave(GenSalesOrderShipLine parent)
    { 
    }

    #endregion

    #region Generic Copy To Another SalesOrderShipContainerList

    /// <summary>
    /// Replaces the contents with new copies of the source containers, which the next save inserts.
    /// Removal works from a snapshot because removing while enumerating the list would throw.
    /// </summary>
    public virtual void CloneFrom(SalesOrderShipContainerList source)
    {
      this.RaiseListChangedEvents = false;
      List<SalesOrderShipContainer> originalItems = new List<SalesOrderShipContainer>(this);
      foreach (var item in originalItems)
      {
        this.Remove(item);
      }
      foreach (var sourceItem in source)
      {
        SalesOrderShipContainer newItem = SalesOrderShipContainer.NewSalesOrderShipContainer();          
        newItem.CloneFrom(sourceItem);
        
        this.Add(newItem);    
      } 

      // Events come back on only here, so an exception while copying leaves them switched off.
      this.RaiseListChangedEvents = true;
    }

        #endregion
    
    #region Reset Version

    public void ResetVersion()
    {
      foreach (SalesOrderShipContainer obj in this)
      {
        obj.ResetVersion();
      }
    }

    #endregion

    #region Data Access

    /// <summary>
    /// This method loads a collection of <see cref="SalesOrderShipContainer"/> object from the database.
    /// </summary>
    /// <param name="dr">The SafeDataReader to use.</param>
    internal virtual void Fetch(NullableDataReader dr)
    {
      // Events stay off while loading so bound controls are not refreshed once per row.
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read())
      {
        Add(SalesOrderShipContainer.GetSalesOrderShipContainer(dr));
      }
      RaiseListChangedEvents = true;
    }


    /// <summary>
    /// This method saves a collection of <see cref="SalesOrderShipContainer"/> objects
    /// in the database.
    /// </summary>    
    internal virtual void Update(GenSalesOrderShipLine parent, SqlConnection cn)
    {
      // Deleted containers are removed before inserts and updates, and every command uses the ship
      // line's connection.
      RaiseListChangedEvents = false;
      // update (thus deleting) any deleted child objects
      foreach (SalesOrderShipContainer has in base.DeletedList)
        has.DeleteSelf(parent, cn);

      // now that they are deleted, remove then from deletedList          
      DeletedList.Clear();

      // add/update any current child objects
      foreach (SalesOrderShipContainer has in this)
      {
        // New containers go to Insert, which skips them if they are not dirty. All others go to
        // Update.
        if (has.IsNew)
        {
          has.Insert(parent, cn);
        }
        else
        {
          has.Update(parent, cn);
        }
      }
      RaiseListChangedEvents = true;
    }
    #endregion

    /// <summary>
    /// Returns a new list holding the same container references. Edits to the items are shared with
    /// this collection.
    /// </summary>
    public virtual List<SalesOrderShipContainer> ExportToList()
    {
      List<SalesOrderShipContainer> originalList = new List<SalesOrderShipContainer>();
      foreach (SalesOrderShipContainer item in this)
      {
        originalList.Add(item);
      }
      return originalList;
    }
  }
}
