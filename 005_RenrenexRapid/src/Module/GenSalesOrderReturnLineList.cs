using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using Csla.Validation;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// This is a generated base class of <see cref="GenSalesOrderReturnLineList"/> business object.
  /// </summary>
  [Serializable]
  public class GenSalesOrderReturnLineList : BusinessListBase<SalesOrderReturnLineList, SalesOrderReturnLine>
  {
    #region Business Methods

    
    /// <summary>
    /// Returns the item's 1-based position, matched by reference. If the item is not in this list
    /// it returns null. For example, the third item gives 3.
    /// </summary>
    public virtual int? GetLineNumber(SalesOrderReturnLine item)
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

    public virtual void AddNewSalesOrderReturnLine()
    {   
      // The item is added to the list before its defaults are set, so DoSetDefaultValues runs
      // while the item already belongs to this list.
      SalesOrderReturnLine item = SalesOrderReturnLine.NewSalesOrderReturnLine();
      this.Add(item);
      item.DoSetDefaultValues();          
    }

    /// <summary>
    /// Adds a new <see cref="SalesOrderReturnLine"/> item to the collection.
    /// </summary>
    /// <returns>The new <see cref="SalesOrderReturnLine"/> item.</returns>
    public SalesOrderReturnLine AddNew()
    {
      SalesOrderReturnLine salesOrderReturnLine = SalesOrderReturnLine.NewSalesOrderReturnLine();
      this.Add(salesOrderReturnLine);
      salesOrderReturnLine.DoSetDefaultValues();
      return salesOrderReturnLine;
    }

    /// <summary>
    /// Data binding calls this when a grid adds a row. It builds the item the same way AddNew does.
    /// </summary>
    protected override object AddNewCore()
    {
      SalesOrderReturnLine salesOrderReturnLine = SalesOrderReturnLine.NewSalesOrderReturnLine();
      this.Add(salesOrderReturnLine);
      salesOrderReturnLine.DoSetDefaultValues();
      return salesOrderReturnLine;
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="SalesOrderReturnLineList"/> class.
    /// </summary>
    protected GenSalesOrderReturnLineList()
    {
      // Use factory methods and do not use direct creation.
      AllowNew = true;
      // show the framework that this is a child object
      MarkAsChild();
    }
    #endregion

    #region Pseudo Events

    /// <summary>
    /// The list-level hook runs first, then each line's hook in list order.
    /// </summary>
    internal virtual void GenDoBeforeSave(GenSalesOrder parent)
    {
      DoBeforeSave(parent);
      foreach (SalesOrderReturnLine obj in this)
      {
        obj.GenDoBeforeSave(parent);
      }
    }
    
    internal virtual void DoBeforeSave(GenSalesOrder parent)
    { 
    }

    internal virtual void GenDoAfterSave(GenSalesOrder parent)
    {
      DoAfterSave(parent);
      foreach (SalesOrderReturnLine obj in this)
      {
        obj.GenDoAfterSave(parent);
      }
    }

    internal virtual void DoAfterSave(GenSalesOrder parent)
    { 
    }

    #endregion

    #region Generic Copy To Another SalesOrderReturnLineList

    /// <summary>
    /// Replaces the contents with new copies of the source items. The copies are new objects, so
    /// the next save inserts them and does not touch the source rows.
    /// </summary>
    public virtual void CloneFrom(SalesOrderReturnLineList source)
    {
      this.RaiseListChangedEvents = false;
      // Removal works from a snapshot because removing items while enumerating the list itself
      // would throw.
      List<SalesOrderReturnLine> originalItems = new List<SalesOrderReturnLine>(this);
      foreach (var item in originalItems)
      {
        this.Remove(item);
      }
      foreach (var sourceItem in source)
      {
        SalesOrderReturnLine newItem = SalesOrderReturnLine.NewSalesOrderReturnLine();          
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
      foreach (SalesOrderReturnLine obj in this)
      {
        obj.ResetVersion();
      }
    }

    #endregion

    #region Data Access

    /// <summary>
    /// This method loads a collection of <see cref="SalesOrderReturnLine"/> object from the database.
    /// </summary>
    /// <param name="dr">The SafeDataReader to use.</param>
    internal virtual void Fetch(NullableDataReader dr)
    {
      // List-changed events stay off while loading so bound controls are not refreshed once per
      // row.
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read())
      {
        Add(SalesOrderReturnLine.GetSalesOrderReturnLine(dr));
      }
      RaiseListChangedEvents = true;
    }


    /// <summary>
    /// This method saves a collection of <see cref="SalesOrderReturnLine"/> objects
    /// in the database.
    /// </summary>    
    internal virtual void Update(GenSalesOrder parent, SqlConnection cn)
    {
      // Deletions run before inserts and updates, and every command uses the caller's connection.
      RaiseListChangedEvents = false;
      // update (thus deleting) any deleted child objects
      foreach (SalesOrderReturnLine has in base.DeletedList)
        has.DeleteSelf(parent, cn);

      // now that they are deleted, remove then from deletedList          
      DeletedList.Clear();

      // add/update any current child objects
      foreach (SalesOrderReturnLine has in this)
      {
        // New items are inserted. Every other item is passed to Update, which decides whether
        // anything needs writing.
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
    /// Returns a new list holding the same item references. Adding or removing in the result leaves
    /// this collection unchanged, but edits to the items are shared.
    /// </summary>
    public virtual List<SalesOrderReturnLine> ExportToList()
    {
      List<SalesOrderReturnLine> originalList = new List<SalesOrderReturnLine>();
      foreach (SalesOrderReturnLine item in this)
      {
        originalList.Add(item);
      }
      return originalList;
    }
  }
}
