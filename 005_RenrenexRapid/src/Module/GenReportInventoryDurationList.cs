namespace Renrenex.Rapid.Module
{
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using Csla;
  using Csla.Data;
  using Renrenex.Rapid.Base;


  /// <summary>
  /// GenReportInventoryDurationList (editable child list).<br />
  /// This is a generated <see cref="GenReportInventoryDurationList"/> business object.
  /// </summary>
  [Serializable()]
  public class GenReportInventoryDurationList : BusinessListBase<ReportInventoryDurationList, ReportInventoryDuration>
  {

    #region Factory Methods

      /// <summary>
      /// Gets the line item Numer.
      /// </summary>
      public virtual int? GetLineNumber(ReportInventoryDuration item)
    {
        // Items are compared by reference, so only the same instance matches and an equal copy is
        // not found. Numbering is 1-based: the first item gets 1.
        for (int i = 0; i < this.Count; i++)
    	{
	        if (item == this[i])
    	        return i + 1;
    	}
        // Returns null when the item is not in the list, including when the list is empty.
        return null;
    }

    /// <summary>
    /// Adds a new <see cref="ReportInventoryDuration"/> item to the collection.
    /// </summary>
    /// <remarks>
    /// AddNewReportInventoryDuration allows you to add a new item without checking the return value.
    /// </remarks>
    public virtual void AddNewReportInventoryDuration()
    {
      var newItem = ReportInventoryDuration.NewReportInventoryDuration();
      Add(newItem);
      newItem.DoSetDefaultValues();
    }

    /// <summary>
    /// Adds a new <see cref="ReportInventoryDuration"/> item to the collection.
    /// </summary>
    /// <returns>The new <see cref="ReportInventoryDuration"/> object.</returns>
    public ReportInventoryDuration AddNew()
    {
      var newItem = ReportInventoryDuration.NewReportInventoryDuration();
      // Defaults are set after Add, so the item already belongs to this list when
      // DoSetDefaultValues runs. Keep this order the same as in AddNewReportInventoryDuration and
      // AddNewCore.
      Add(newItem);
      newItem.DoSetDefaultValues();
      return newItem;
    }

    /// <summary>
    /// Adds a new <see cref="ReportInventoryDuration"/> item to the collection when requested by data binding.
    /// </summary>
    /// <returns>The new <see cref="ReportInventoryDuration"/> object.</returns>
    protected override object AddNewCore()
    {
      var newItem = ReportInventoryDuration.NewReportInventoryDuration();
      Add(newItem);
      newItem.DoSetDefaultValues();
      return newItem;
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of <see cref="GenReportInventoryDurationList"/> class.
    /// </summary>
    /// <remarks> Do not use to create a Csla object. Use factory methods instead.</remarks>
    protected GenReportInventoryDurationList()
    {
      // Prevent direct creation
      
      AllowNew = true;

      // show the framework that this is a child object
      MarkAsChild();
    }

    #endregion

    #region Nested Classes

      /// <summary>
      /// Runs the report stored procedure on the data portal and leaves the loaded rows in the list
      /// field for the caller to read.
      /// </summary>
      [Serializable()]
      public class GenGetFromStoredProcedureCommand : Renrenex.Rapid.Base.RenrenexCommandBase
    {
	#region Constructors

        internal byte[] OrderStatus;
        internal int?  CategoryId;
        internal byte[] ProdId;
        internal string ProductCustom1;
        internal string ProductCustom2;
        internal string ProductCustom3;
        internal string ProductCustom4;
        internal string ProductCustom5;
        internal string ProductCustom6;
        internal string ProductCustom7;
        internal string ProductCustom8;
        internal string ProductCustom9;
        internal string ProductCustom10;
        internal int?  NumDays;
		/// <summary>
		/// Set only by DataPortal_ExecuteBody and stays null until the command has run.
		/// </summary>
		internal ReportInventoryDurationList list;

        public GenGetFromStoredProcedureCommand(
			byte[] OrderStatus,
			int?  CategoryId,
			byte[] ProdId,
			string ProductCustom1,
			string ProductCustom2,
			string ProductCustom3,
			string ProductCustom4,
			string ProductCustom5,
			string ProductCustom6,
			string ProductCustom7,
			string ProductCustom8,
			string ProductCustom9,
			string ProductCustom10,
			int?  NumDays			
        )
        {
            this.OrderStatus = OrderStatus;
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
            this.NumDays = NumDays;
        }

        #endregion  constructors

        #region Server-side Code

        // The actual database call.
        protected override void DataPortal_ExecuteBody()
        {
            // The manager and the command are both disposed when this block ends, so the reader
            // must be fully consumed inside it.
            using (var txmgr = BulkConnection.GetManager())
            {
                var cn = txmgr.Connection;
                using (var cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "_RPT2_InventoryDuration";
                    AddParameters(cm);
                    // The rows are read into the list before output parameters are extracted,
                    // because SQL Server sends output parameter values only after the reader is
                    // closed.
                    using (var dr = new NullableDataReader(cm.ExecuteReader()))
                    {
                        list = ReportInventoryDurationList.GetReportInventoryDurationList(dr);
                    }
                    // Called after the reader's using block has disposed it, so any output values
                    // are available here.
                    ExtractOutputParameters(cm);
                }
            }
        }

        /// <summary>
        /// Parameter names must match the stored procedure's parameters. A null property value is
        /// passed to AddWithValue as it stands, with no conversion to DBNull.Value.
        /// </summary>
        protected virtual void AddParameters(SqlCommand cm)
        {
            cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
            cm.Parameters.AddWithValue("@CategoryId", CategoryId);
            cm.Parameters.AddWithValue("@ProdId", ProdId);
            cm.Parameters.AddWithValue("@ProductCustom1", ProductCustom1);
            cm.Parameters.AddWithValue("@ProductCustom2", ProductCustom2);
            cm.Parameters.AddWithValue("@ProductCustom3", ProductCustom3);
            cm.Parameters.AddWithValue("@ProductCustom4", ProductCustom4);
            cm.Parameters.AddWithValue("@ProductCustom5", ProductCustom5);
            cm.Parameters.AddWithValue("@ProductCustom6", ProductCustom6);
            cm.Parameters.AddWithValue("@ProductCustom7", ProductCustom7);
            cm.Parameters.AddWithValue("@ProductCustom8", ProductCustom8);
            cm.Parameters.AddWithValue("@ProductCustom9", ProductCustom9);
            cm.Parameters.AddWithValue("@ProductCustom10", ProductCustom10);
            cm.Parameters.AddWithValue("@NumDays", NumDays);
        }

        /// <summary>
        /// Empty here. It is virtual so a derived command can read output values, and it is called
        /// only after the reader has been closed.
        /// </summary>
        public virtual void ExtractOutputParameters(SqlCommand cm)
        {
        }

        #endregion  server-side code
    }

    #endregion

    #region CloneFrom

    /// <summary>
    /// Clone the entire object graph from an existing list object.
    /// </summary>
    /// <param name="source">ReportInventoryDurationList instance to clone from.</param>
    public virtual void CloneFrom(ReportInventoryDurationList source)
    {
      // disable all change notification

      RaiseListChangedEvents = false;

      // add all the original objects
      // First clear existing all objects
      
      // Create a temporary copy to use to avoid IndexOutofBounds error.
      var arrayCopy = new System.Collections.Generic.List<ReportInventoryDuration>(this);
      // Removing from a snapshot avoids changing the list while it is being enumerated. Remove on
      // a CSLA editable list may move each removed child to the deleted list rather than simply
      // dropping it.
      foreach (var item in arrayCopy)
      {
        Remove(item);
      }
      
      // create clone for each child in the source and add to list
      ReportInventoryDuration newChild;
      // Each source item is copied into a new child, so this list never shares item instances with
      // the source. If source is null, the foreach throws a NullReferenceException and change
      // notification is left switched off.
      foreach (var item in source)
      {
        newChild = ReportInventoryDuration.NewReportInventoryDuration();
        newChild.CloneFrom(item);
        Add(newChild);             
      }

      // enable all change notification

      RaiseListChangedEvents = true;
    }

    #endregion

    #region Data Access

    /// <summary>
    /// Fetch the ReportInventoryDurationList via the created <see cref="NullableDataReader" />.
    /// </summary>
    /// <param name="dr">NullableDataReader object.</param>
    internal virtual void Fetch(NullableDataReader dr)
    {
      // Notification is suppressed so that binding does not receive one event per row. If the
      // reader throws, notification stays off because there is no try/finally.
      RaiseListChangedEvents = false;
      // Clearing first means the list holds only the rows from this reader. Fetching twice does
      // not append to the earlier rows.
      Clear();
      while (dr.Read())
      {
        Add(ReportInventoryDuration.GetReportInventoryDuration(dr));
      }

      RaiseListChangedEvents = true;
    }
    
    #endregion
    
    #region Export Contents
    // useful for ToArray() and ToList()<T> kind of methods
    /// <summary>
    /// Exports all the records in <c>ReportInventoryDurationList</c> as a <c>List of ReportInventoryDuration</c>.
    /// </summary>
    /// <returns>List of <see cref="ReportInventoryDuration"/></returns>
    public virtual System.Collections.Generic.List<ReportInventoryDuration> ExportToList()
    {
      // This is a shallow copy: the new list holds the same item instances, so later changes to
      // the items are seen in both lists. Adding to or removing from the returned list does not
      // affect this collection.
      System.Collections.Generic.List<ReportInventoryDuration>
              listOfReportInventoryDuration = new System.Collections.Generic.List<ReportInventoryDuration>();
      
      foreach (ReportInventoryDuration item in this)
      {
        listOfReportInventoryDuration.Add(item);
      }
      
      return listOfReportInventoryDuration;
    }
    #endregion

  }
}
