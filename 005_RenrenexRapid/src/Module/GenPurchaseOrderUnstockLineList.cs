namespace Renrenex.Rapid.Module
{
  using System;
  using System.Collections.Generic;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;

  /// <summary>
  /// Auto-generated code
  /// </summary>
  [Serializable]
  public class GenPurchaseOrderUnstockLineList : Csla.BusinessListBase<PurchaseOrderUnstockLineList, PurchaseOrderUnstockLine>
  {
    #region common methods
    /// <summary>
    /// Gets the current row number
    /// </summary>
    /// <param name="item">current item</param>
    public virtual int? GetLineNumber(PurchaseOrderUnstockLine item)
    {
      // Linear scan by reference, not Equals, so two lines with equal values still get their own
      // positions. The result is 1-based: the third item returns 3.
      for (int i = 0; i < Count; i++)
      {
        if (System.Object.ReferenceEquals(item, this[i]))
        {
          return i + 1;
        }
      }
  
      // Null, not 0, means the item is not in this list.
      return null;
    }

    /// <summary>
    /// call PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine and add to the end of this
    /// </summary>
    public virtual void AddNewPurchaseOrderUnstockLine()
    {
      PurchaseOrderUnstockLine child = PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine();
      // The child is added before defaults are set, so defaults are applied to an item that
      // already sits in the list.
      this.Add(child);
      child.DoSetDefaultValues();
    }

    /// <summary>
    /// Used by data binding when a grid asks for a new row; it repeats AddNew so both paths create
    /// lines the same way.
    /// </summary>
    protected override object AddNewCore()
    {
      PurchaseOrderUnstockLine child = PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine();
      this.Add(child);
      child.DoSetDefaultValues();
      return child;
    }

    /// <summary>
    /// add one child and return created child
    /// </summary>
    public PurchaseOrderUnstockLine AddNew()
    {
      PurchaseOrderUnstockLine child = PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine();
      this.Add(child);
      child.DoSetDefaultValues();
      return child;
    }

    #endregion

    #region constructors

    /// <summary>
    /// initialize. use PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine etc to create an instance
    /// </summary>
    protected GenPurchaseOrderUnstockLineList()
    {
      // Use factory methods and do not use direct creation.
      AllowNew = true;
  
  
      // Marks the list as a child, so it is saved through the parent order and never on its own.
      MarkAsChild();
    }
  
    #endregion

    #region readonly, doesn't apply

    #endregion

    #region stateless methods

    /// <summary>
    /// The list hook runs first, then each line's hook, so list-level preparation is in place
    /// before any line sees the parent.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenPurchaseOrder parent)
    {
      DoBeforeSave(parent);
  
    
      foreach (PurchaseOrderUnstockLine item in this)
      {
        item.GenDoBeforeSave(parent);
      }
    }
  
    internal virtual void DoBeforeSave(GenPurchaseOrder parent)
    {
    }

    /// <summary>
    /// Same order as before save: list hook first, then every line.
    /// </summary>
    internal virtual void GenDoAfterSave(GenPurchaseOrder parent)
    {
      DoAfterSave(parent);
  
    
      foreach (PurchaseOrderUnstockLine item in this)
      {
        item.GenDoAfterSave(parent);
      }
    }
  
    internal virtual void DoAfterSave(GenPurchaseOrder parent)
    {
    }

    /// <summary>
    /// Clone all child from source and clear existing ones before cloning
    /// </summary>
    /// <param name="source">source object</param>
    public virtual void CloneFrom(PurchaseOrderUnstockLineList source)
    {
      // Events are off while the list is rebuilt, so bound controls do not redraw for every single
      // removal and add.
      RaiseListChangedEvents = false;
      // A copy is walked because removing from the list while enumerating it would break the
      // enumeration.
      List<PurchaseOrderUnstockLine> readOnlyObjects = new List<PurchaseOrderUnstockLine>(this);
      foreach (PurchaseOrderUnstockLine item in readOnlyObjects)
      {
        // Remove on a child list may move an old line to DeletedList, so a clone followed by
        // Update can delete the earlier rows.
        Remove(item);
      }
  
      foreach (PurchaseOrderUnstockLine item in source)
      {
        // Each source line is copied into a fresh new line, so all clones count as new and are
        // inserted on save, not updated.
        PurchaseOrderUnstockLine newItem = PurchaseOrderUnstockLine.NewPurchaseOrderUnstockLine();
        newItem.CloneFrom(item);
        Add(newItem);
      }
  
      // Only raised-event state is restored; no reset notification is sent here, so bound views
      // may need refreshing.
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// Recalculate _myId so hashlookup(IndexOf, Remove) still works
    /// when a child's Id is changed.
    /// </summary>
    public void ResetVersion()
    {
      foreach (PurchaseOrderUnstockLine item in this)
      {
        item.ResetVersion();
      }
    }

    /// <summary>
    /// Fetch values from a NullableDataReader and assign to properties
    /// </summary>
    /// <remarks>
    /// Used by child to fetch value from Summary type.
    ///       The summary type cannot perform actual fetch operation in it's own
    ///       DataPortal_Fetch because there is no DataPortal call performed and
    ///       DataPortal_Fetch won't be called.
    /// The DataPortal_Create &amp; overloads overrides are not the exception. 
    /// These methods will be called even when the type is being fetch as a child.
    /// </remarks>
    /// <param name="dr">NullableDataReader</param>
    internal virtual void Fetch(NullableDataReader dr)
    {
      // Clear runs with events off, so reloading does not fire a change event for each row.
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read())
      {
        
        // One line per reader row, in the order the reader returns them; an empty result leaves
        // the list empty.
        Add(PurchaseOrderUnstockLine.GetPurchaseOrderUnstockLine(dr));
      }
  
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// Update all data to database if record is new or has been marked to delete.
    /// </summary>
    /// <param name="parent">parent business object</param>
    /// <param name="cn">connection to database</param>
    internal virtual void Update(GenPurchaseOrder parent, SqlConnection cn)
    {
      // Deletes run before inserts and updates, so a removed row is gone before any replacement is
      // written on the same connection.
      RaiseListChangedEvents = false;
      // free up deleted entries
      foreach (PurchaseOrderUnstockLine child in DeletedList)
      {
        child.DeleteSelf(parent, cn);
      }
  
      // Flush the deleted entries list
      DeletedList.Clear();
  
      // insert/update non-deleted entries
      {
  
        {
          foreach (PurchaseOrderUnstockLine item in this)
          {
            // New lines are inserted and all other lines are updated; no dirty check happens here,
            // so any skipping is left to the line itself.
            if (item.IsNew)
            {
              item.Insert(parent, cn);
            }
            else
            {
              item.Update(parent, cn);
            }
          }
        }
      }
  
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// collection is easily exported to generic list
    /// </summary>
    public virtual List<PurchaseOrderUnstockLine> ExportToList()
    {
      // A new list holding the same item references; later adds or removes on it do not change
      // this collection.
      List<PurchaseOrderUnstockLine> readOnlyObjects = new List<PurchaseOrderUnstockLine>();
      foreach (PurchaseOrderUnstockLine item in this)
      {
        readOnlyObjects.Add(item);
      }
  
      return readOnlyObjects;
    }

    #endregion

    #region child data access

    #endregion
  }
}
