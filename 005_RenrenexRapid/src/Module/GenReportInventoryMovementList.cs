/*
 * Holds report rows for inventory movement as a child-mode collection, with ways to add a
 * defaulted row, copy rows from another list, read rows from a data reader and hand them out as a
 * plain list. The nested command carries the report's filter values, binds each one as a parameter
 * of a stored procedure, and builds a list from the returned rows through
 * ReportInventoryMovementList.GetReportInventoryMovementList. Callers construct the command with
 * the filters, run it through the data portal, and read the result from its list field.
 */
using System;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
// ReSharper disable once CheckNamespace
namespace Renrenex.Rapid.Module
{
	/// <summary>The collection business object representation for ReportInventoryMovement.</summary>
	[Serializable]
	public class GenReportInventoryMovementList : BusinessListBase<ReportInventoryMovementList, ReportInventoryMovement>
	{
		/// <summary>
		/// Scans the list by object identity and returns a 1-based position, so the third item
		/// gives 3; an item not in the list gives null, even if an equal but distinct instance is
		/// present.
		/// </summary>
		public virtual int? GetLineNumber(ReportInventoryMovement item)
		{
			for (var i = 0; i < Count; i++)
				if (ReferenceEquals(item, this[i]))
					return i + 1;

			return null;
		}

		/// <summary>Main driver of the new command.</summary>
		public virtual void AddNewReportInventoryMovement()
		{
			var child = ReportInventoryMovement.NewReportInventoryMovement();
			// The child joins the list before its defaults are set, so DoSetDefaultValues runs on
			// a child this list already holds.
			Add(child);
			child.DoSetDefaultValues();
		}

        /// <summary>
        /// Same steps as AddNewReportInventoryMovement, but the new child is returned to the
        /// caller.
        /// </summary>
        public ReportInventoryMovement AddNew()
        {
            var child = ReportInventoryMovement.NewReportInventoryMovement();
            Add(child);
            child.DoSetDefaultValues();

            return child;
        }

        #region Collection Business Methods
        /// <summary>
        /// Hook used by the base list when a new item is requested through it; it performs the add
        /// itself and returns that child.
        /// </summary>
        protected override object AddNewCore()
        {
            var child = ReportInventoryMovement.NewReportInventoryMovement();
            Add(child);
            child.DoSetDefaultValues();

            return child;
        }


        /// <summary>
        /// Allow the Collection to instantiate in child mode.
        /// </summary>
        protected GenReportInventoryMovementList()
        {
            // Without AllowNew the base list rejects add-new requests, so AddNewCore would not be
            // reached that way.
            AllowNew = true;

            // The list is marked as a child, so it is expected to be held and saved by a parent
            // object rather than on its own.
            MarkAsChild();
        }

        public virtual void CloneFrom(ReportInventoryMovementList source)
        {
            // Change notifications are turned off while the contents are rebuilt and turned back
            // on at the end.
            RaiseListChangedEvents = false;

            // Removal goes through a snapshot copy because removing items while enumerating this
            // list directly would invalidate the enumerator.
            var storedChildren = new System.Collections.Generic.List<ReportInventoryMovement>(this);
            foreach (var child in storedChildren)
                Remove(child);

            ReportInventoryMovement item;
            foreach (var listItem in source)
            {
                // Each source row is copied into a new instance, so this list never holds the
                // source list's objects; an empty source leaves this list empty.
                item = ReportInventoryMovement.NewReportInventoryMovement();
                item.CloneFrom(listItem);
                Add(item);
            }

            RaiseListChangedEvents = true;
        }
        #endregion


        // ------ Fetch routines

        internal virtual void Fetch(NullableDataReader dr)
        {
            RaiseListChangedEvents = false;

            // Existing rows are discarded first, so the list ends up holding exactly one row per
            // reader record, or none if the reader is empty.
            Clear();

            while (dr.Read())
                Add(ReportInventoryMovement.GetReportInventoryMovement(dr));

            RaiseListChangedEvents = true;
        }

      
        #region Exporting

        /// <summary>
        /// Returns a separate List holding the same item references; adding to or removing from it
        /// does not change this collection.
        /// </summary>
        public virtual System.Collections.Generic.List<ReportInventoryMovement> ExportToList()
        {
            var list = new System.Collections.Generic.List<ReportInventoryMovement>();
            foreach (ReportInventoryMovement item in this)
                list.Add(item);

            return list;
        }
        #endregion

        #region Data Access

        #region Root Load Routines


        #region Get Stored Procedure
        /// <summary>
        /// Use this Command method in your ViewModel.
        /// </summary>
        [Serializable()]
        public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
        {
            // properties for input
            #region Standard Properties
            // ReSharper disable InconsistentNaming
            internal System.Nullable<int> CategoryId;
            /// <summary>
            /// The product id is bound as a byte array and passed through unchanged.
            /// </summary>
            internal Byte[] ProdId;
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
            internal System.Nullable<int> LocationId;
            internal string Sublocation;
            internal System.Nullable<SmartDate> InventoryMovementDateFrom;
            internal System.Nullable<SmartDate> InventoryMovementDateTo;
            // ReSharper restore InconsistentNaming

            internal ReportInventoryMovementList list;
            #endregion

            /// <summary>
            /// Only stores the filter values; nothing reaches the database until the command is
            /// executed.
            /// </summary>
            public GenGetFromStoredProcedureCommand(
                System.Nullable<int> CategoryId
                , Byte[] ProdId
                , string ProductCustom1
                , string ProductCustom2
                , string ProductCustom3
                , string ProductCustom4
                , string ProductCustom5
                , string ProductCustom6
                , string ProductCustom7
                , string ProductCustom8
                , string ProductCustom9
                , string ProductCustom10
                , System.Nullable<int> LocationId
                , string Sublocation
                , System.Nullable<SmartDate> InventoryMovementDateFrom
                , System.Nullable<SmartDate> InventoryMovementDateTo
                )
            {
                // Assign local input parameter values to global procedure parameters.
                this.CategoryId = CategoryId;
                this.ProdId = ProdId;
                this.ProductCustom1 = ProductCustom1;
                this.ProductCustom2 = ProductCustom2;
                this.ProductCustom3 = ProductCustom3;
                this.ProductCustom4 = ProductCustom4;
                this.ProductCustom5 = ProductCustom5;
                this.ProductCustom6 = ProductCustom6;
                this.ProductCustom7= ProductCustom7;
                this.ProductCustom8 = ProductCustom8;
                this.ProductCustom9 = ProductCustom9;
                this.ProductCustom10 = ProductCustom10;
                this.LocationId = LocationId;
                this.Sublocation = Sublocation;
                this.InventoryMovementDateFrom = InventoryMovementDateFrom;
                this.InventoryMovementDateTo = InventoryMovementDateTo;
            }


            // Executed in root with access to the database.
            protected override void DataPortal_ExecuteBody()
            {
                // The connection comes from BulkConnection's manager, and disposing the manager at
                // the end of this block ends this command's use of it.
                using (var cm = BulkConnection.GetManager())                
                {
                    var cn = cm.Connection;
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        // The procedure name must match the database, and the parameter names
                        // added below must match its declared parameters.
                        cmd.CommandText = "_RPT2_InventoryMovement"; 
                        AddParameters(cmd);
                        // The raw reader is wrapped in a NullableDataReader, which is the type the
                        // list-building method takes.
                        using (var dr = new NullableDataReader(cmd.ExecuteReader()))
                        {
                            list = ReportInventoryMovementList.GetReportInventoryMovementList(dr);
                        }
                        // Runs after the reader is disposed because SqlCommand output parameter
                        // values are only available once the reader is closed.
                        ExtractOutputParameters(cmd);
                    }
                }
            }


            // Configure global command parameters (but not output parameters).
            protected virtual void AddParameters(SqlCommand cm)
            {
                // A null filter is sent as DBNull.Value, because a parameter whose value is a
                // plain null is not sent to the procedure at all, while DBNull is passed as SQL
                // NULL.
                cm.Parameters.AddWithValue("@CategoryId", (object)CategoryId ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProdId", (object)ProdId ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom1", (object)ProductCustom1 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom2", (object)ProductCustom2 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom3", (object)ProductCustom3 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom4", (object)ProductCustom4 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom5", (object)ProductCustom5 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom6", (object)ProductCustom6 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom7", (object)ProductCustom7 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom8", (object)ProductCustom8 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom9", (object)ProductCustom9 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@ProductCustom10", (object)ProductCustom10 ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@LocationId", (object)LocationId ?? DBNull.Value); 
                cm.Parameters.AddWithValue("@Sublocation", (object)Sublocation ?? DBNull.Value); 
                // With a value, the SmartDate's database value is sent; without one, a database
                // null is passed.
                cm.Parameters.AddWithValue("@InventoryMovementDateFrom", !InventoryMovementDateFrom.HasValue ? DBNull.Value : InventoryMovementDateFrom.Value.DBValue); 
                // Same rule as the From date: a missing upper date bound becomes a database null.
                cm.Parameters.AddWithValue("@InventoryMovementDateTo", !InventoryMovementDateTo.HasValue ? DBNull.Value : InventoryMovementDateTo.Value.DBValue); 
            }

            // Exract output paramter values.
            public virtual void ExtractOutputParameters(SqlCommand cm)
            {
            }
        }

        #endregion


        #endregion
        #endregion
    }
}
