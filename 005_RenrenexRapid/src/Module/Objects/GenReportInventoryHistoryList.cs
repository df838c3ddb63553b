/*
 * Holds the rows of the inventory history report as a CSLA child list and loads them from the
 * database. The nested command keeps its filter values in fields. When the data portal runs it, it
 * opens a connection and calls the stored procedure with those values as parameters. It then
 * passes the resulting reader to the list factory and stores the returned list in its list field.
 * Fetch rebuilds the list from a reader, and ExportToList hands the rows out as a plain list.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportInventoryHistoryList: rows of the inventory history report.
	/// </summary>
	[Serializable]
	public class GenReportInventoryHistoryList : BusinessListBase<ReportInventoryHistoryList, ReportInventoryHistory>
	{
		#region Collection Business Methods

		/// <summary>
		/// Defaults are applied only after the new row has joined the list, so the row is already a
		/// member when DoSetDefaultValues runs.
		/// </summary>
		public ReportInventoryHistory AddNew()
		{
			var item = ReportInventoryHistory.NewReportInventoryHistory();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Routes add-new requests from data binding through AddNew, so bound grids get the same
		/// creation and default steps as callers in code.
		/// </summary>
		protected override object AddNewCore()
		{
			return AddNew();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Protected, so instances come only from derived types. AllowNew lets binding add rows,
		/// and MarkAsChild makes the list a child object that is saved through its parent rather
		/// than on its own.
		/// </summary>
		protected GenReportInventoryHistoryList()
		{
			AllowNew = true;
			MarkAsChild();
		}

		#endregion

		#region Data Access

		/// <summary>
		/// Loads the list from the given data reader.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			// List-changed notifications are held off while rows load, so bound controls do not
			// react to every single Add.
			RaiseListChangedEvents = false;
			// Clearing first makes a repeated Fetch replace the rows instead of appending to them.
			// An empty reader leaves the list empty.
			Clear();
			while (dr.Read())
			{
				Add(ReportInventoryHistory.GetReportInventoryHistory(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Exports this object to a list of the row objects.
		/// </summary>
		public virtual List<ReportInventoryHistory> ExportToList()
		{
			// The returned list is new but holds the same row objects. Sorting it leaves this
			// list's order untouched, while edits to a row show in both.
			var list = new List<ReportInventoryHistory>();
			foreach (var item in this)
			{
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Retrieves the report rows from the stored procedure.
		/// </summary>
		[Serializable()]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal int? CategoryId;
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
			internal int? LocationId;
			internal string Sublocation;
			internal byte[] TransactionType;
			internal SmartDate? InventoryMovementDateFrom;
			internal SmartDate? InventoryMovementDateTo;
			internal int? UserId;

			/// <summary>
			/// Stays null until DataPortal_ExecuteBody has run; it then holds the list built from
			/// the procedure's first result set.
			/// </summary>
			internal ReportInventoryHistoryList list;

			public GenGetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, byte[] TransactionType, SmartDate? InventoryMovementDateFrom, SmartDate? InventoryMovementDateTo, int? UserId)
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
				this.LocationId = LocationId;
				this.Sublocation = Sublocation;
				this.TransactionType = TransactionType;
				this.InventoryMovementDateFrom = InventoryMovementDateFrom;
				this.InventoryMovementDateTo = InventoryMovementDateTo;
				this.UserId = UserId;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var mgr = BulkConnection.GetManager())
				{
					var cn = mgr.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_InventoryHistory";
						AddParameters(cm);
						// The reader is disposed before ExtractOutputParameters runs, because
						// SqlClient fills output parameter values only once the reader is closed.
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = ReportInventoryHistoryList.GetReportInventoryHistoryList(dr);
						}
						this.ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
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
				cm.Parameters.AddWithValue("@LocationId", LocationId);
				cm.Parameters.AddWithValue("@Sublocation", Sublocation);
				cm.Parameters.AddWithValue("@TransactionType", TransactionType);
				// An unset date is sent as null. A set date is sent as its DBValue rather than as
				// the SmartDate itself.
				cm.Parameters.AddWithValue("@InventoryMovementDateFrom", InventoryMovementDateFrom.HasValue ? InventoryMovementDateFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@InventoryMovementDateTo", InventoryMovementDateTo.HasValue ? InventoryMovementDateTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@UserId", UserId);
			}

			/// <summary>
			/// Empty hook, called after the reader is closed. A derived command can override it to
			/// read output parameter values from the command.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		}
		#endregion
	}
}
