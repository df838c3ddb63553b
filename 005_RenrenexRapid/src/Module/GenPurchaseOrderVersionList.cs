namespace Renrenex.Rapid.Module
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;

  /// <summary>
  /// Auto-generated code
  /// </summary>
  [Serializable]
  public class GenPurchaseOrderVersionList : Csla.BusinessListBase<PurchaseOrderVersionList, PurchaseOrderVersion>
  {
    #region common methods
    /// <summary>
    /// Gets the current row number
    /// </summary>
    /// <param name="item">current item</param>
    public virtual int? GetLineNumber(PurchaseOrderVersion item)
    {
      for (int i = 0; i < Count; i++)
      {
        // Matched by reference; the position is 1-based and null means not found.
        if (System.Object.ReferenceEquals(item, this[i]))
        {
          return i + 1;
        }
      }
  
      return null;
    }

    /// <summary>
    /// call PurchaseOrderVersion.NewPurchaseOrderVersion and add to the end of this
    /// </summary>
    public virtual void AddNewPurchaseOrderVersion()
    {
      PurchaseOrderVersion child = PurchaseOrderVersion.NewPurchaseOrderVersion();
      // Added before defaults are set, the same order as in the line list.
      this.Add(child);
      child.DoSetDefaultValues();
    }

    /// <summary>
    /// Called by data binding to create a new row; it follows AddNew.
    /// </summary>
    protected override object AddNewCore()
    {
      PurchaseOrderVersion child = PurchaseOrderVersion.NewPurchaseOrderVersion();
      this.Add(child);
      child.DoSetDefaultValues();
      return child;
    }

    /// <summary>
    /// add one child and return created child
    /// </summary>
    public PurchaseOrderVersion AddNew()
    {
      PurchaseOrderVersion child = PurchaseOrderVersion.NewPurchaseOrderVersion();
      this.Add(child);
      child.DoSetDefaultValues();
      return child;
    }

    #endregion

    #region constructors

    /// <summary>
    /// initialize. use PurchaseOrderVersion.NewPurchaseOrderVersion etc to create an instance
    /// </summary>
    protected GenPurchaseOrderVersionList()
    {
      // Use factory methods and do not use direct creation.
      AllowNew = true;
  
  
      // A child list is saved through its parent order; this list has no Update of its own.
      MarkAsChild();
    }
  
    #endregion

    #region readonly, doesn't apply

    #endregion

    #region stateless methods

    /// <summary>
    /// Clone all child from source and clear existing ones before cloning
    /// </summary>
    /// <param name="source">source object</param>
    public virtual void CloneFrom(PurchaseOrderVersionList source)
    {
      RaiseListChangedEvents = false;
      // A snapshot is walked so removing items does not break the enumeration.
      List<PurchaseOrderVersion> readOnlyObjects = new List<PurchaseOrderVersion>(this);
      foreach (PurchaseOrderVersion item in readOnlyObjects)
      {
        Remove(item);
      }
  
      foreach (PurchaseOrderVersion item in source)
      {
        // Copies become new objects marked dirty by CloneFrom, not the source's instances.
        PurchaseOrderVersion newItem = PurchaseOrderVersion.NewPurchaseOrderVersion();
        newItem.CloneFrom(item);
        Add(newItem);
      }
  
      RaiseListChangedEvents = true;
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
      // Events are off while reloading; an empty reader leaves the list empty.
      RaiseListChangedEvents = false;
      Clear();
      while (dr.Read())
      {
        
        Add(PurchaseOrderVersion.GetPurchaseOrderVersion(dr));
      }
  
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// collection is easily exported to generic list
    /// </summary>
    public virtual List<PurchaseOrderVersion> ExportToList()
    {
      List<PurchaseOrderVersion> readOnlyObjects = new List<PurchaseOrderVersion>();
      foreach (PurchaseOrderVersion item in this)
      {
        readOnlyObjects.Add(item);
      }
  
      return readOnlyObjects;
    }

    #endregion

    #region child data access

    /// <summary>
    /// Restartable Get from StoredProcedure Command
    /// </summary>
    [Serializable]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
    {
      internal int? PurchaseOrderId;
      internal PurchaseOrderVersionList list;
      
  
      public GenGetFromStoredProcedureCommand(int? PurchaseOrderId)
      {
        this.PurchaseOrderId = PurchaseOrderId;
        
      }
  
      protected override void DataPortal_ExecuteBody()
      {
        using (ConnectionManager cm = ConnectionManager.GetManager())
        {
          SqlConnection cn = cm.Connection;
          using (SqlCommand cmd = cn.CreateCommand())
          {
            cmd.CommandType = CommandType.StoredProcedure;
            // The stored procedure must return the columns that PurchaseOrderVersion.Fetch reads,
            // by name.
            cmd.CommandText = "_PO_PurchaseOrder_GetVersionList";
            AddParameters(cmd);
  
            // The list is built inside the reader's using block, since every row must be read
            // before the reader closes.
            using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
            {
              list = Module.PurchaseOrderVersionList.GetPurchaseOrderVersionList(dr);
            }
            // Output parameters are read only after the reader is disposed; before that, SQL
            // Server does not fill them in.
            ExtractOutputParameters(cmd);
          }
        }
      }

      /// <summary>
      /// add parameter to the command
      /// </summary>
      protected virtual void AddParameters(SqlCommand cm)
      {
        // A null PurchaseOrderId is passed as a null object; AddWithValue does not turn it into
        // DBNull by itself.
        cm.Parameters.AddWithValue("@PurchaseOrderId", PurchaseOrderId);
      }

      /// <summary>
      /// Extract output parameters from SqlCommand
      /// </summary>
      public virtual void ExtractOutputParameters(SqlCommand cm)
      {
      
      }
    }

    #endregion
  }
}
