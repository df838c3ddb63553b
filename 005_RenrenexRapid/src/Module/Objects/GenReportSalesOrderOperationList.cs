/*
 * Holds the rows of the sales order operational report as a child CSLA list and loads them from a
 * stored procedure. The nested command stores the filter values, opens a connection and runs
 * _RPT2_SalesOrderOperation with those values as parameters. It then builds the list from the
 * returned reader into its list field, where the caller picks it up. ExportToList hands the rows
 * out as a plain List so the report code can sort them without reordering this collection.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportSalesOrderOperationList: rows of the sales order operational report.
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderOperationList : BusinessListBase<ReportSalesOrderOperationList, ReportSalesOrderOperation>
	{
		#region Collection Business Methods

		/// <summary>
		/// The new row is added to the list before its defaults are set, so it is already a member
		/// when DoSetDefaultValues runs.
		/// </summary>
		public ReportSalesOrderOperation AddNew()
		{
			var item = ReportSalesOrderOperation.NewReportSalesOrderOperation();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Makes rows created through data binding go through the same path as AddNew.
		/// </summary>
		protected override object AddNewCore()
		{
			return AddNew();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Only a subclass can construct the list. MarkAsChild makes it a CSLA child object, which
		/// is saved through its parent rather than on its own.
		/// </summary>
		protected GenReportSalesOrderOperationList()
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
			// List-changed events are switched off while rows are loaded, so bound controls are
			// not notified once per row; the end of the method switches them back on.
			RaiseListChangedEvents = false;
			// Clearing first means that fetching into a used list replaces its rows rather than
			// appending to them.
			Clear();
			while (dr.Read())
			{
				Add(ReportSalesOrderOperation.GetReportSalesOrderOperation(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Exports this object to a list of the row objects.
		/// </summary>
		public virtual List<ReportSalesOrderOperation> ExportToList()
		{
			// The item references are copied into a new List, so sorting the copy leaves this
			// collection's order unchanged.
			var list = new List<ReportSalesOrderOperation>();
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
			/// The constructor captures the filter values here, and AddParameters reads them when
			/// the command executes.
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
			internal int? SoPaymentTermsId;
			internal string PaymentMethod;
			internal int? SoCustomerId;
			internal string City;
			internal string State;
			internal string PostalCode;
			internal string Country;

			/// <summary>
			/// Filled during execution with the loaded rows; the caller reads it from the command
			/// afterwards.
			/// </summary>
			internal ReportSalesOrderOperationList list;

			public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoPaymentTermsId, string PaymentMethod, int? SoCustomerId, string City, string State, string PostalCode, string Country)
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
				this.SoPaymentTermsId = SoPaymentTermsId;
				this.PaymentMethod = PaymentMethod;
				this.SoCustomerId = SoCustomerId;
				this.City = City;
				this.State = State;
				this.PostalCode = PostalCode;
				this.Country = Country;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var mgr = BulkConnection.GetManager())
				{
					var cn = mgr.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_SalesOrderOperation";
						AddParameters(cm);
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							// The reader is disposed before ExtractOutputParameters runs, because
							// ADO.NET fills output parameters only once the reader is closed.
							list = ReportSalesOrderOperationList.GetReportSalesOrderOperationList(dr);
						}
						this.ExtractOutputParameters(cm);
					}
				}
			}

			protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
				// An unset date is passed as null, and a set one passes its DBValue.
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
				cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
				cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
				cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
				cm.Parameters.AddWithValue("@City", City);
				cm.Parameters.AddWithValue("@State", State);
				cm.Parameters.AddWithValue("@PostalCode", PostalCode);
				cm.Parameters.AddWithValue("@Country", Country);
			}

			/// <summary>
			/// Empty hook that a subclass can override to read output parameters after the reader
			/// has been closed.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		}
		#endregion
	}
}
