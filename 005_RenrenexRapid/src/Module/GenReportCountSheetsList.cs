namespace Renrenex.Rapid.Module
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;
  using Csla;
  using Csla.Data;
  
  /// <summary>
  /// ReportCountSheetsList.<br />
  /// This is a generated <see cref="ReportCountSheetsList"/> business object.
  /// </summary>
  /// <remarks>
  /// The items of the collection are <see cref="ReportCountSheets"/> objects.
  /// </remarks>
  [Serializable()]
  public class GenReportCountSheetsList : BusinessListBase<ReportCountSheetsList, ReportCountSheets>
  {
    #region Find Methods

    /// <summary>
    /// Gets the line number of the <see cref="ReportCountSheets"/> object.
    /// </summary>
    /// <param name="item">The <see cref="ReportCountSheets"/> object.</param>
    /// <returns>A <see cref="System.Nullable"/>.</returns>
    public virtual int? GetLineNumber(ReportCountSheets item)
    {
      // The search is linear, so its cost grows with the list size. It returns the first position
      // that holds this exact instance.
      for (int index = 0; index < base.Count; index++)
      {
        // This compares references, not Equals. An equal-valued copy of an item is therefore not
        // found.
        if ((object)item == (object)base[index])
          {
            // Line numbers are 1-based, so the first item is line 1.
            return index + 1;
          }
      }
      // Null means the instance is not in this list. A null item also gives null, since no element
      // is a null reference.
      return null;
    }

    #endregion Find Methods

    #region Public Methods


    /// <summary>
    /// Adds a new <see cref="ReportCountSheets"/> item to the collection.
    /// </summary>
    public virtual void AddNewReportCountSheets()
    {
      ReportCountSheets obj = ReportCountSheets.NewReportCountSheets();
      // The item joins the list before its defaults are set, so defaults are applied to an item
      // that is already a member.
      base.Add(obj);
      obj.DoSetDefaultValues();
    }
    
    /// <summary>
    /// Adds a new <see cref="ReportCountSheets"/> item to the collection.
    /// </summary>
    /// <returns>The created <see cref="ReportCountSheets"/> object.</returns>
    public ReportCountSheets AddNew()
    {
      ReportCountSheets obj = ReportCountSheets.NewReportCountSheets();
      base.Add(obj);
      obj.DoSetDefaultValues();
      return obj;
    }
    #endregion Public Methods

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="ReportCountSheetsList"/> class.<br />
    /// This is a generated base  class of <see cref ="ReportCountSheetsList"/> business object.
    /// </summary>
    protected GenReportCountSheetsList() 
    {
      // Prevent direct creation

      AllowNew = true;

      // show the framework that this is a child object
      MarkAsChild();
    }
    #endregion Constructor

    /// <summary>
    /// Produces a deep copy of the source ReportCountSheetsList.
    /// This is a generated <see cref="GenReportCountSheetsList">GenReportCountSheetsList</see> object.
    /// </summary>
    public virtual void CloneFrom(ReportCountSheetsList source)
    {
      // Change notifications stay off while the list is emptied and refilled, so bound views do
      // not react to every single remove and add.
      RaiseListChangedEvents = false;
      // Removal runs over a snapshot copy, because removing from the collection while enumerating
      // it directly would break the enumeration.
      var old = new System.Collections.Generic.List<ReportCountSheets>(this);
      foreach (ReportCountSheets item in old) 
        base.Remove(item);

      // Each source item is copied into a fresh child rather than added itself, so this list never
      // shares item instances with the source.
      foreach (ReportCountSheets item in source)
  	  {
    		var child = ReportCountSheets.NewReportCountSheets();
			  child.CloneFrom(item);					  	  
    		base.Add(child);
  	  }

      // Notifications come back on only after the list is fully rebuilt.
      RaiseListChangedEvents = true;
    }

    #region Data Access

    /// <summary>
    /// Called to load data from the database.
    /// </summary>
    internal virtual void Fetch(NullableDataReader dr)
    {
      // Notifications stay off during the load so each row read does not raise its own change
      // event.
      RaiseListChangedEvents = false;

      // Any items already in the list are dropped. A Fetch replaces the contents and never
      // appends.
      this.Clear();
      // The loop runs once per row in the current result set. An empty result leaves the list
      // empty.
      while (dr.Read())
      {
        Add(ReportCountSheets.GetReportCountSheets(dr));
      }

      RaiseListChangedEvents = true;
    }

    #endregion Data Access
    
    #region Csla Override
    /// <summary> 
    /// Creates a new item and adds it to the collection
    /// </summary> 
    /// <returns>The created <see cref="ReportCountSheets"/> object.</returns> 
    protected override object AddNewCore()
    {
      ReportCountSheets obj = ReportCountSheets.NewReportCountSheets();
      // This matches AddNew: add the item first, then set its defaults. The created item is
      // returned to the binding infrastructure that called it.
      base.Add(obj);
      obj.DoSetDefaultValues();
      return obj;
    }
    #endregion
    #region Queries

    #region ExportToList

    /// <summary>
    /// Returns the collection as a <see cref="System.Collections.Generic.List{T}"/>
    /// </summary>
    /// <returns>A list of <see cref="ReportCountSheets"/> objects.</returns>
    public virtual System.Collections.Generic.List<ReportCountSheets> ExportToList()
    {
      // The new List holds the same item instances, not copies. Edits made through it change this
      // collection's items.
      var list = new System.Collections.Generic.List<ReportCountSheets>();
      foreach (var item in this)
      {
        list.Add(item);
      }
      return list;
    }
    #endregion ExportToList


    #region GetFromStoredProcedure

    /// <summary>
    /// Criteria/factory class to call GetFromStoredProcedure
    /// </summary>
    [Serializable()]
    public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase      
    {
      #region Criteria

      /// <summary>
      /// A null criterion is passed on to the stored procedure as is. How a null filter is treated
      /// is up to the procedure.
      /// </summary>
      internal System.Nullable<System.Int32> CategoryId;
      /// <summary>
      /// ProdId and OrderStatus are sent as binary values in a single parameter each, not as lists
      /// of separate parameters.
      /// </summary>
      internal System.Byte[] ProdId;
      internal System.String ProductCustom1;
      internal System.String ProductCustom2;
      internal System.String ProductCustom3;
      internal System.String ProductCustom4;
      internal System.String ProductCustom5;
      internal System.String ProductCustom6;
      internal System.String ProductCustom7;
      internal System.String ProductCustom8;
      internal System.String ProductCustom9;
      internal System.String ProductCustom10;
      internal System.Byte[] OrderStatus;
      /// <summary>
      /// These nullable SmartDates separate "no date given" (null) from a SmartDate value.
      /// </summary>
      internal System.Nullable<Csla.SmartDate> StartedDateFrom;
      internal System.Nullable<Csla.SmartDate> StartedDateTo;
      internal System.Nullable<Csla.SmartDate> CompletedDateFrom;
      internal System.Nullable<Csla.SmartDate> CompletedDateTo;
      internal System.String CountedBy;
      #endregion Criteria

      #region Properties

      /// <summary>
      /// Output of GetFromStoredProcedure: a <see cref="Renrenex.Rapid.Module.ReportCountSheetsList"/> object.
      /// </summary>
      internal ReportCountSheetsList list;
      #endregion Properties

      #region Constructors
      /// <summary>
      /// Initializes a new instance of the <see cref="GenGetFromStoredProcedureCommand"/> class.
      /// </summary>
      public GenGetFromStoredProcedureCommand(System.Nullable<System.Int32> CategoryId, System.Byte[] ProdId, System.String ProductCustom1, System.String ProductCustom2, System.String ProductCustom3, System.String ProductCustom4, System.String ProductCustom5, System.String ProductCustom6, System.String ProductCustom7, System.String ProductCustom8, System.String ProductCustom9, System.String ProductCustom10, System.Byte[] OrderStatus, System.Nullable<Csla.SmartDate> StartedDateFrom, System.Nullable<Csla.SmartDate> StartedDateTo, System.Nullable<Csla.SmartDate> CompletedDateFrom, System.Nullable<Csla.SmartDate> CompletedDateTo, System.String CountedBy)
        {
          this.CategoryId = CategoryId;
          this.ProdId = ProdId;
          this.ProductCustom1 = ProductCustom1;
          this.ProductCustom2 = ProductCustom2;
          this.ProductCustom3 = ProductCustom3;
          this.ProductCustom4 = ProductCustom4;
          this.ProductCustom5 = ProductCustom5;
          this.ProductCustom6 = ProductCustom6;
          this.ProductCustom7 = ProductCustom7;
          this.ProductCustom8 = ProductCustom8;
          this.ProductCustom9 = ProductCustom9;
          this.ProductCustom10 = ProductCustom10;
          this.OrderStatus = OrderStatus;
          this.StartedDateFrom = StartedDateFrom;
          this.StartedDateTo = StartedDateTo;
          this.CompletedDateFrom = CompletedDateFrom;
          this.CompletedDateTo = CompletedDateTo;
          this.CountedBy = CountedBy;
        }
      #endregion Constructors

      #region Methods
      /// <summary>
      /// Called to execute the command.
      /// </summary>
      protected override void DataPortal_ExecuteBody()
      {
        using (var mgr = BulkConnection.GetManager())
        {
          SqlConnection connection = mgr.Connection;
          using (SqlCommand cm = connection.CreateCommand())
          {
            cm.CommandType = CommandType.StoredProcedure;
            cm.CommandText = "_RPT2_CountSheets";
            AddParameters(cm);
            // The whole result set is turned into the list while the reader is open.
            using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
            {
              list = ReportCountSheetsList.GetReportCountSheetsList(dr);
            }
            // In ADO.NET, output parameter values are available only after the reader is closed.
            // This call must therefore stay after the reader's using block.
            ExtractOutputParameters(cm);
          }
        }
      }
      
      /// <summary>
			/// AddParameters for the database command
			/// </summary>
      protected virtual void AddParameters(SqlCommand cm)
      {
                        // Parameter names must match the names used by _RPT2_CountSheets.
                        // AddWithValue infers each SQL type from the .NET value.
                        cm.Parameters.AddWithValue("@CategoryId", this.CategoryId);
                        cm.Parameters.AddWithValue("@ProdId", this.ProdId);
                        cm.Parameters.AddWithValue("@ProductCustom1", this.ProductCustom1);
                        cm.Parameters.AddWithValue("@ProductCustom2", this.ProductCustom2);
                        cm.Parameters.AddWithValue("@ProductCustom3", this.ProductCustom3);
                        cm.Parameters.AddWithValue("@ProductCustom4", this.ProductCustom4);
                        cm.Parameters.AddWithValue("@ProductCustom5", this.ProductCustom5);
                        cm.Parameters.AddWithValue("@ProductCustom6", this.ProductCustom6);
                        cm.Parameters.AddWithValue("@ProductCustom7", this.ProductCustom7);
                        cm.Parameters.AddWithValue("@ProductCustom8", this.ProductCustom8);
                        cm.Parameters.AddWithValue("@ProductCustom9", this.ProductCustom9);
                        cm.Parameters.AddWithValue("@ProductCustom10", this.ProductCustom10);
                        cm.Parameters.AddWithValue("@OrderStatus", this.OrderStatus);
                        // A null nullable means the parameter is added with a null Value rather
                        // than DBNull. Otherwise DBValue is sent, which gives DBNull for an empty
                        // SmartDate.
                        cm.Parameters.AddWithValue("@StartedDateFrom", this.StartedDateFrom == null ? null : (object)this.StartedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@StartedDateTo", this.StartedDateTo == null ? null : (object)this.StartedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateFrom", this.CompletedDateFrom == null ? null : (object)this.CompletedDateFrom.Value.DBValue);
                        cm.Parameters.AddWithValue("@CompletedDateTo", this.CompletedDateTo == null ? null : (object)this.CompletedDateTo.Value.DBValue);
                        cm.Parameters.AddWithValue("@CountedBy", this.CountedBy);
      }
      
      /// <summary>
      /// ExtractParameters for the database command
      /// </summary>
      public virtual void ExtractOutputParameters(SqlCommand cm)
      {
      }
      #endregion Methods
    }
    #endregion GetFromStoredProcedure
    #endregion Queries
  }
}
