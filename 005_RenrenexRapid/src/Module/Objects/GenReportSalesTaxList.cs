/*
 * Holds the rows of a sales tax report as a child list of ReportSalesTax items, and loads them
 * through a nested command. The command is built with the report's filter values and opens a
 * connection. It runs a stored procedure with those values as parameters and hands the resulting
 * reader to ReportSalesTaxList.GetReportSalesTaxList, keeping the returned list in its list field.
 * Fetch fills a list from a reader one row at a time. ExportToList copies the rows into a plain
 * List for callers that don't need the business list.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportSalesTaxList: rows of the sales tax report.
	/// </summary>
	[Serializable]
	public class GenReportSalesTaxList : BusinessListBase<ReportSalesTaxList, ReportSalesTax>
	{
		#region Collection Business Methods

		/// <summary>
		/// Creates a row through the ReportSalesTax factory and adds it to this list, and only then
		/// applies its defaults, so DoSetDefaultValues runs on an item that already belongs to the
		/// list.
		/// </summary>
		public ReportSalesTax AddNew()
		{
			var item = ReportSalesTax.NewReportSalesTax();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Data binding's add-row path calls AddNewCore, so rows added from a bound grid go through
		/// AddNew and get the same defaults as rows added in code.
		/// </summary>
		protected override object AddNewCore()
		{
			return AddNew();
		}

		#endregion

		#region Constructor

		protected GenReportSalesTaxList()
		{
			AllowNew = true;
			// As a child list it is saved through its parent rather than on its own; AllowNew lets
			// bound controls add rows.
			MarkAsChild();
		}

		#endregion

		#region Data Access

		/// <summary>
		/// Loads the list from the given data reader.
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			// List-changed events are switched off while loading, so bound controls are not
			// notified once per row.
			RaiseListChangedEvents = false;
			// Clearing first makes a repeated Fetch replace the rows instead of appending to them;
			// a reader with no rows leaves the list empty.
			Clear();
			while (dr.Read())
			{
				Add(ReportSalesTax.GetReportSalesTax(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// Exports this object to a list of the row objects.
		/// </summary>
		public virtual List<ReportSalesTax> ExportToList()
		{
			// The returned List is new, but the rows in it are the same objects as in this list,
			// so editing a row edits it here too.
			var list = new List<ReportSalesTax>();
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
			internal byte[] OrderStatus;
			internal SmartDate? CombinedDateFrom;
			internal SmartDate? CombinedDateTo;
			internal SmartDate? OrderDateFrom;
			internal SmartDate? OrderDateTo;
			internal SmartDate? RequestedShipDateFrom;
			internal SmartDate? RequestedShipDateTo;
			internal SmartDate? DatePaidFrom;
			internal SmartDate? DatePaidTo;
			internal string SoCustom1;
			internal string SoCustom2;
			internal string SoCustom3;
			internal int? SoLocationId;
			internal int? SoCustomerId;
			internal string State;
			internal int? SoPaymentTermsId;
			internal string PaymentMethod;
			internal int? SoOrderTaxCodeId;

			/// <summary>
			/// Set by DataPortal_ExecuteBody to the loaded rows; it stays null until the command
			/// has run.
			/// </summary>
			internal ReportSalesTaxList list;

			public GenGetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, SmartDate? DatePaidFrom, SmartDate? DatePaidTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, string State, int? SoPaymentTermsId, string PaymentMethod, int? SoOrderTaxCodeId)
			{
				this.OrderStatus = OrderStatus;
				this.CombinedDateFrom = CombinedDateFrom;
				this.CombinedDateTo = CombinedDateTo;
				this.OrderDateFrom = OrderDateFrom;
				this.OrderDateTo = OrderDateTo;
				this.RequestedShipDateFrom = RequestedShipDateFrom;
				this.RequestedShipDateTo = RequestedShipDateTo;
				this.DatePaidFrom = DatePaidFrom;
				this.DatePaidTo = DatePaidTo;
				this.SoCustom1 = SoCustom1;
				this.SoCustom2 = SoCustom2;
				this.SoCustom3 = SoCustom3;
				this.SoLocationId = SoLocationId;
				this.SoCustomerId = SoCustomerId;
				this.State = State;
				this.SoPaymentTermsId = SoPaymentTermsId;
				this.PaymentMethod = PaymentMethod;
				this.SoOrderTaxCodeId = SoOrderTaxCodeId;
			}

			/// <summary>
			/// The reader is disposed before ExtractOutputParameters runs, because SQL Server
			/// output parameters can only be read once the reader is closed.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				using (var mgr = BulkConnection.GetManager())
				{
					var cn = mgr.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = System.Data.CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_SalesTax";
						AddParameters(cm);
						using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
							list = ReportSalesTaxList.GetReportSalesTaxList(dr);
						}
						this.ExtractOutputParameters(cm);
					}
				}
			}

			/// <summary>
			/// Each nullable date is sent as its DBValue or as null. An ADO.NET parameter whose
			/// value is null is not sent, so the procedure's default for it applies rather than an
			/// explicit SQL NULL. Strings and ints pass through as given, so a null string or an
			/// empty int? filter is treated the same way.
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
				cm.Parameters.AddWithValue("@DatePaidFrom", DatePaidFrom.HasValue ? DatePaidFrom.Value.DBValue : null);
				cm.Parameters.AddWithValue("@DatePaidTo", DatePaidTo.HasValue ? DatePaidTo.Value.DBValue : null);
				cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
				cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
				cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
				cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
				cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
				cm.Parameters.AddWithValue("@State", State);
				cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
				cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
				cm.Parameters.AddWithValue("@SoOrderTaxCodeId", SoOrderTaxCodeId);
			}

			/// <summary>
			/// Runs after the reader is closed; its body is empty here, and being virtual it can be
			/// overridden to read output parameters from cm.
			/// </summary>
			public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
			{
			}
		}
		#endregion
	}
}
