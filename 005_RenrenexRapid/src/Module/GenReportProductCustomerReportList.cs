using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Security;
namespace Renrenex.Rapid.Module{
	#region " Generated Business Object "

	/// <summary>
	/// Business List for Report Product Customer Report
	/// </summary>
	/// <remarks>
	/// Remember to change the Rapid namespace from Renrenex.Rapid to your own custom namespace.<br />
	/// 
	/// Generated Notes: <br />
	/// - Remember that you should not update this file directly;
	/// - but instead inherit this so as to extend this class. This ensures that the original file do not get overwritten when it is regenerated.
	/// </remarks>
	/// <seealso cref="ReportProductCustomerReportList"/>
	/// <seealso cref="BReportProductCustomerReportList"/>
	/// <seealso cref="ReportProductCustomerReport"/>
	/// <seealso cref="BReportProductCustomerReport"/>
	/// <seealso cref="ReportProductCustomerReportInfo"/>
	[Serializable()]
	public class GenReportProductCustomerReportList : BusinessListBase<ReportProductCustomerReportList, ReportProductCustomerReport>{

		#region " Extended Methods "

		#region " 1D Methods "

		/// <summary>
		/// Returns the actual position of an item in a 1-Dimension list (starts with 1 instead of zero).
		/// </summary>
		/// <param name="item">The item to search for</param>
		public virtual Int32? GetLineNumber(ReportProductCustomerReport item){
			// Items are compared by reference, so an equal but separate copy is not found. Returns
			// null when the item is absent; a hit on the first element gives 1.
			for (Int32 i = 0; i < this.Count; i++){
				if (item == this[i]){
					return (i + 1);
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a new Report Product Customer Report to the list.
		/// </summary>
		public virtual void AddNewReportProductCustomerReport() {
			ReportProductCustomerReport item = ReportProductCustomerReport.NewReportProductCustomerReport();
			this.Add(item);
			// Defaults are applied only after the item has joined the list, so any default logic
			// runs with the item already counted in this list.
			item.DoSetDefaultValues();
		}


		/// <summary>
		/// Adds a new item to the list.
		/// </summary>
		public ReportProductCustomerReport AddNew() {
			ReportProductCustomerReport item = ReportProductCustomerReport.NewReportProductCustomerReport();
			this.Add(item);
			// Same order as AddNewReportProductCustomerReport: add first, then defaults. The
			// caller receives the item already in the list.
			item.DoSetDefaultValues();
			return item;
		}

		#endregion// 1D Methods


		/// <summary>
		/// Adds a new item to the list. (CSLA internal use only)
		/// </summary>
		protected override object AddNewCore() {
			ReportProductCustomerReport item = ReportProductCustomerReport.NewReportProductCustomerReport();
			this.Add(item);
			// Data binding calls this when AllowNew is true. It must return the added item so the
			// grid can bind to the new row.
			item.DoSetDefaultValues();
			return item;
		}

		#endregion // " Extended Methods "

		#region " Generated Methods and Instructions "

		#region " Constructor "

		/// <summary>
		/// Constructor for Report Product Customer Report.
		/// </summary>
		protected GenReportProductCustomerReportList() {
			// AllowNew lets bound controls create rows through AddNewCore.
			this.AllowNew = true;
			// As a child list it is saved through its parent, not on its own.
			this.MarkAsChild();
		}

		#endregion // Constructor

		#region " Clone Methods "

		/// <summary>
		/// Clones a Report Product Customer Report instance (and sub-objects).
		/// </summary>
		/// <param name="source">Source ReportProductCustomerReport.</param>
		public virtual void CloneFrom(ReportProductCustomerReportList source){
			// ListChanged is suppressed so bound controls do not refresh once per removed or added
			// row. It is switched back on at the end.
			this.RaiseListChangedEvents = false;

			// capture hard-references
			List<ReportProductCustomerReport> delList = new List<ReportProductCustomerReport>(this);
			// remove all hard-references
			foreach (ReportProductCustomerReport deletedItem in delList) {
				this.Remove(deletedItem);
			}

			// do copy
			foreach (ReportProductCustomerReport item in source) {
				// Each source row gets a fresh instance, so this list never shares item objects
				// with the source list.
				ReportProductCustomerReport newItem = ReportProductCustomerReport.NewReportProductCustomerReport();
				newItem.CloneFrom(item);
				this.Add(newItem);
			}

			this.RaiseListChangedEvents = true;
		}

		#endregion // Clone Methods

		#region " Fetch Methods [Read-Only List] "

		/// <summary>
		/// Loads a collection item from the data source (Read-only list).
		/// </summary>
		/// <param name="dr">The SafeDataReader which reads a record from the data source.</param>
		internal virtual void Fetch(NullableDataReader dr){
			// Events are muted during the load so binding sees one finished list, not one change
			// per row.
			this.RaiseListChangedEvents = false;
			// Clearing first makes a repeated fetch replace the rows instead of appending to them.
			// An empty reader leaves the list empty.
			this.Clear();
			while (dr.Read()) {
				// One item is built per result row, in the order the procedure returns them.
				this.Add(ReportProductCustomerReport.GetReportProductCustomerReport(dr));
			}
			this.RaiseListChangedEvents = true;
		}

		#endregion // Fetch Methods

		#region " Export Method "

		/// <summary>
		/// Export Report Product Customer Report list to a List
		/// </summary>
		public virtual List<ReportProductCustomerReport> ExportToList() {
			// The new list holds the same item objects. Edits to an item show in both lists, but
			// adding or removing from the export does not touch this list.
			List<ReportProductCustomerReport> lstEntities = new List<ReportProductCustomerReport>();
			foreach (ReportProductCustomerReport item in this) {
				lstEntities.Add(item);
			}
			return lstEntities;
		}
		#endregion // Export Method

		#region " Generated GetFromStoredProcedureCommand Nested Class "

		/// <summary>
		/// Retrieves Report Product Customer Report using a stored procedure.
		/// </summary>
		/// <remarks>
		/// Generated Notes:<br />
		/// - No authorization & validation rules for this process.<br />
		/// - Procedure Name: _RPT2_ProductCustomerReport
		/// - Generated on 12/5/2013 16:23:15.
		/// </remarks>
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase{

			#region " Input Declarations "

			// Input Fields
			internal Byte[] OrderStatus;
			internal SmartDate? CombinedDateFrom;
			internal SmartDate? CombinedDateTo;
			internal SmartDate? OrderDateFrom;
			internal SmartDate? OrderDateTo;
			internal SmartDate? RequestedShipDateFrom;
			internal SmartDate? RequestedShipDateTo;
			internal String SoCustom1;
			internal String SoCustom2;
			internal String SoCustom3;
			internal Int32? SoLocationId;
			internal Int32? SoCustomerId;
			internal Int32? CategoryId;
			internal Byte[] ProdId;
			internal String ProductCustom1;
			internal String ProductCustom2;
			internal String ProductCustom3;
			internal String ProductCustom4;
			internal String ProductCustom5;
			internal String ProductCustom6;
			internal String ProductCustom7;
			internal String ProductCustom8;
			internal String ProductCustom9;
			internal String ProductCustom10;
			internal String CustomerCustom1;
			internal String CustomerCustom2;
			internal String CustomerCustom3;
			internal String CustomerCustom4;
			internal String CustomerCustom5;
			internal String CustomerCustom6;
			internal String CustomerCustom7;
			internal String CustomerCustom8;
			internal String CustomerCustom9;
			internal String CustomerCustom10;
			internal Boolean? UseCurrentCost;
			#endregion // Input Declarations

			#region "Output Declarations"

			// Output Values
			internal ReportProductCustomerReportList list;
			#endregion // Output Declarations

			#region " Constructor "

			/// <summary>
			/// Every argument is stored as given, with no checks. A null here reaches the procedure
			/// as a missing or null filter.
			/// </summary>
			public GenGetFromStoredProcedureCommand(Byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, String SoCustom1, String SoCustom2, String SoCustom3, Int32? SoLocationId, Int32? SoCustomerId, Int32? CategoryId, Byte[] ProdId, String ProductCustom1, String ProductCustom2, String ProductCustom3, String ProductCustom4, String ProductCustom5, String ProductCustom6, String ProductCustom7, String ProductCustom8, String ProductCustom9, String ProductCustom10, String CustomerCustom1, String CustomerCustom2, String CustomerCustom3, String CustomerCustom4, String CustomerCustom5, String CustomerCustom6, String CustomerCustom7, String CustomerCustom8, String CustomerCustom9, String CustomerCustom10, Boolean? UseCurrentCost){
				this.OrderStatus = OrderStatus;
				this.CombinedDateFrom = CombinedDateFrom;
				this.CombinedDateTo = CombinedDateTo;
				this.OrderDateFrom = OrderDateFrom;
				this.OrderDateTo = OrderDateTo;
				this.RequestedShipDateFrom = RequestedShipDateFrom;
				this.RequestedShipDateTo = RequestedShipDateTo;
				this.SoCustom1 = SoCustom1;
				this.SoCustom2 = SoCustom2;
				this.SoCustom3 = SoCustom3;
				this.SoLocationId = SoLocationId;
				this.SoCustomerId = SoCustomerId;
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
				this.CustomerCustom1 = CustomerCustom1;
				this.CustomerCustom2 = CustomerCustom2;
				this.CustomerCustom3 = CustomerCustom3;
				this.CustomerCustom4 = CustomerCustom4;
				this.CustomerCustom5 = CustomerCustom5;
				this.CustomerCustom6 = CustomerCustom6;
				this.CustomerCustom7 = CustomerCustom7;
				this.CustomerCustom8 = CustomerCustom8;
				this.CustomerCustom9 = CustomerCustom9;
				this.CustomerCustom10 = CustomerCustom10;
				this.UseCurrentCost = UseCurrentCost;
			}
			#endregion // Constructor

			#region " ReadData Implementation "
			/// <summary>
			/// Executes the stored procedure (DataPortal_ExecuteBody).
			/// </summary>
			protected override void DataPortal_ExecuteBody() {
				using (ConnectionManager cnm = BulkConnection.GetManager()) {
					SqlConnection cn = cnm.Connection;
					using (SqlCommand cm = cn.CreateCommand()) {
						cm.CommandType = CommandType.StoredProcedure;
						// The procedure name must match the database object exactly. The parameter
						// names in AddParameters must match its declared parameters.
						cm.CommandText = "_RPT2_ProductCustomerReport";
						AddParameters(cm);
						// The reader is wrapped so that null columns can be read without DBNull
						// checks in the item loader.
						using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader())) {
							// The whole result set is consumed into the list inside this block,
							// before the reader is disposed.
							list = ReportProductCustomerReportList.GetReportProductCustomerReportList(dr);
						}
						// ADO.NET fills output parameters only after the reader is closed. For
						// that reason this call comes after the reader's using block, not inside
						// it.
						ExtractOutputParameters(cm);
					}
				}
			}

			/// <summary>
			/// Adds the parameters to the stored procedure.
			/// </summary>
			protected virtual void AddParameters(SqlCommand cm) {
				// Byte arrays are sent as binary parameters. The procedure decides how the bytes
				// are interpreted.
				cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
				// A set date is sent as its DBValue, which CSLA turns into DBNull for an empty
				// SmartDate. An unset filter is passed as null.
				cm.Parameters.AddWithValue("@CombinedDateFrom", CombinedDateFrom == null ? (SmartDate?)null  : CombinedDateFrom.Value.DBValue);
				cm.Parameters.AddWithValue("@CombinedDateTo", CombinedDateTo == null ? (SmartDate?)null  : CombinedDateTo.Value.DBValue);
				cm.Parameters.AddWithValue("@OrderDateFrom", OrderDateFrom == null ? (SmartDate?)null  : OrderDateFrom.Value.DBValue);
				cm.Parameters.AddWithValue("@OrderDateTo", OrderDateTo == null ? (SmartDate?)null  : OrderDateTo.Value.DBValue);
				cm.Parameters.AddWithValue("@RequestedShipDateFrom", RequestedShipDateFrom == null ? (SmartDate?)null  : RequestedShipDateFrom.Value.DBValue);
				cm.Parameters.AddWithValue("@RequestedShipDateTo", RequestedShipDateTo == null ? (SmartDate?)null  : RequestedShipDateTo.Value.DBValue);
				cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
				cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
				cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
				// Nullable ids are passed as they are. A null id means the filter carries no value
				// for this parameter.
				cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
				cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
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
				cm.Parameters.AddWithValue("@CustomerCustom1", CustomerCustom1);
				cm.Parameters.AddWithValue("@CustomerCustom2", CustomerCustom2);
				cm.Parameters.AddWithValue("@CustomerCustom3", CustomerCustom3);
				cm.Parameters.AddWithValue("@CustomerCustom4", CustomerCustom4);
				cm.Parameters.AddWithValue("@CustomerCustom5", CustomerCustom5);
				cm.Parameters.AddWithValue("@CustomerCustom6", CustomerCustom6);
				cm.Parameters.AddWithValue("@CustomerCustom7", CustomerCustom7);
				cm.Parameters.AddWithValue("@CustomerCustom8", CustomerCustom8);
				cm.Parameters.AddWithValue("@CustomerCustom9", CustomerCustom9);
				cm.Parameters.AddWithValue("@CustomerCustom10", CustomerCustom10);
				// A null here sends no choice, leaving the procedure's handling of the flag to
				// decide the cost basis.
				cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
			}

			/// <summary>
			/// Extracts the output parameters from the stored procedure.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm) {
			}
			#endregion // ReadData Implementation
		}
		#endregion // GetFromStoredProcedureCommand Nested Class

		#endregion // Generated Methods and Instructions

	}
	#endregion


}
