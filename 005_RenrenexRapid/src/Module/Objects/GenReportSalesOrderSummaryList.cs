/*
 * Holds the rows of the sales order summary report as a CSLA child list and provides a nested
 * command that loads them. The command keeps the report's filter values as fields and runs the
 * _RPT2_SalesOrderSummary stored procedure with them as named parameters. It passes the reader to
 * ReportSalesOrderSummaryList.GetReportSalesOrderSummaryList and keeps the list that call returns.
 * Fetch fills a list from a reader, one item per row, and ExportToList copies the items into a
 * plain List.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportSalesOrderSummaryList: rows of the sales order summary report.
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderSummaryList : BusinessListBase<ReportSalesOrderSummaryList, ReportSalesOrderSummary>
	{
		#region Collection Business Methods

		/// <summary>
		/// Creates a row and adds it to the list before applying its defaults, so
		/// DoSetDefaultValues runs on an item that is already a member of this list. The caller
		/// gets the new item back.
		/// </summary>
		public ReportSalesOrderSummary AddNew()
		{
			var item = ReportSalesOrderSummary.NewReportSalesOrderSummary();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Binding-driven adds (BindingList.AddNew) come through here, so they follow the same
		/// create, add and default sequence as a direct AddNew call.
		/// </summary>
		protected override object AddNewCore()
		{
			return AddNew();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// The constructor is protected, so instances come only from derived or factory code.
		/// AllowNew enables binding-driven adds through AddNewCore. MarkAsChild makes this a CSLA
		/// child list, which its parent object saves.
		/// </summary>
		protected GenReportSalesOrderSummaryList()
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
			// List-changed notifications are off while loading, so bound controls do not refresh
			// once per row. They are switched back on after the last row.
			RaiseListChangedEvents = false;
			// Clearing first means a repeated fetch replaces the rows instead of appending to
			// them.
			Clear();
			while (dr.Read())
			{
				// Each reader row becomes one item, in reader order. An empty result leaves the
				// list empty.
				Add(ReportSalesOrderSummary.GetReportSalesOrderSummary(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Exports this object to a list of the row objects.
		/// </summary>
		public virtual List<ReportSalesOrderSummary> ExportToList()
		{
			// The new List holds the same item objects, so edits to an item show through both
			// collections. Adding or removing in one does not affect the other.
			var list = new List<ReportSalesOrderSummary>();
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
			/// <summary>
			/// These are the filter values captured by the constructor. They are fields so that
			/// they travel with the serializable command and are on hand when
			/// DataPortal_ExecuteBody builds the parameters.
			/// </summary>
			internal byte[] OrderStatus;
			internal SmartDate? CombinedDateFrom;
			internal SmartDate? CombinedDateTo;
			internal SmartDate? OrderDateFrom;
			internal SmartDate? OrderDateTo;
			internal SmartDate? RequestedShipDateFrom;
			internal SmartDate? RequestedShipDateTo;
			internal string SoCustom1;
			internal string SoCustom2;
			internal string SoCustom3;
			internal int? SoLocationId;
			internal int? SoCustomerId;
			internal int? SoPaymentTermsId;
			internal string PaymentMethod;
			internal SmartDate? DatePaidFrom;
			internal SmartDate? DatePaidTo;
			internal int? SoOrderTaxCodeId;
			internal int? SoPricingSchemeId;
			internal string CustomerCustom1;
			internal string CustomerCustom2;
			internal string CustomerCustom3;
			internal string CustomerCustom4;
			internal string CustomerCustom5;
			internal string CustomerCustom6;
			internal string CustomerCustom7;
			internal string CustomerCustom8;
			internal string CustomerCustom9;
			internal string CustomerCustom10;
			internal string City;
			internal string State;
			internal string PostalCode;
			internal string Country;

			/// <summary>
			/// Holds the result of the run. DataPortal_ExecuteBody sets it, and it is null until
			/// the command has executed.
			/// </summary>
			internal ReportSalesOrderSummaryList list;

			public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? SoPaymentTermsId, string PaymentMethod, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, int? SoOrderTaxCodeId, int? SoPricingSchemeId, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, string City, string State, string PostalCode, string Country)
			{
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
				this.SoPaymentTermsId = SoPaymentTermsId;
				this.PaymentMethod = PaymentMethod;
				this.DatePaidFrom = DatePaidFrom;
				this.DatePaidTo = DatePaidTo;
				this.SoOrderTaxCodeId = SoOrderTaxCodeId;
				this.SoPricingSchemeId = SoPricingSchemeId;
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
				this.City = City;
				this.State = State;
				this.PostalCode = PostalCode;
				this.Country = Country;
			}

			/// <summary>
			/// Gets the connection through BulkConnection's manager, runs the stored procedure and
			/// builds the result list from its reader. The manager, command and reader are each
			/// disposed by their using blocks, even when a step throws.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				using (var mgr = BulkConnection.GetManager())
				{
					var cn = mgr.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_SalesOrderSummary";
						AddParameters(cm);
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = ReportSalesOrderSummaryList.GetReportSalesOrderSummaryList(dr);
						}
						// This runs after the reader's using block has disposed it, because
						// SqlClient fills output parameter values only once the reader is closed.
						this.ExtractOutputParameters(cm);
					}
				}
			}

			/// <summary>
			/// Each parameter name must match the stored procedure's parameter name. Nullable dates
			/// are sent as their DBValue when set and as null when not. Nullable ints and strings
			/// are passed as they are.
			/// </summary>
			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
				cm.Parameters.AddWithValue("@CombinedDateFrom", CombinedDateFrom.HasValue ? CombinedDateFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@CombinedDateTo", CombinedDateTo.HasValue ? CombinedDateTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@OrderDateFrom", OrderDateFrom.HasValue ? OrderDateFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@OrderDateTo", OrderDateTo.HasValue ? OrderDateTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@RequestedShipDateFrom", RequestedShipDateFrom.HasValue ? RequestedShipDateFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@RequestedShipDateTo", RequestedShipDateTo.HasValue ? RequestedShipDateTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
				cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
				cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
				cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
				cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
				cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
				cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
				cm.Parameters.AddWithValue("@DatePaidFrom", DatePaidFrom.HasValue ? DatePaidFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@DatePaidTo", DatePaidTo.HasValue ? DatePaidTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@SoOrderTaxCodeId", SoOrderTaxCodeId);
				cm.Parameters.AddWithValue("@SoPricingSchemeId", SoPricingSchemeId);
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
				cm.Parameters.AddWithValue("@City", City);
				cm.Parameters.AddWithValue("@State", State);
				cm.Parameters.AddWithValue("@PostalCode", PostalCode);
				cm.Parameters.AddWithValue("@Country", Country);
			}

			/// <summary>
			/// Empty hook, called after execution. A derived command can override it to read output
			/// parameters from cm.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		}
		#endregion
	}
}
