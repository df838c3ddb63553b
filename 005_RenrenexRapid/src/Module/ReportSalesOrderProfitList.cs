/*
 * Holds the rows of a sales-order profit report as a CSLA child list, filled from a data reader,
 * by copying another list, or by adding new rows. The nested command takes the report filters in
 * its constructor. When executed, it opens a connection through BulkConnection.GetManager and runs
 * the "_RPT2_SalesOrderProfit" stored procedure with those filters as parameters. It then builds a
 * list from the result set through GetReportSalesOrderProfitList and keeps it in its list field.
 * Rows added through AddNew, AddNewReportSalesOrderProfit or data binding are created, added to
 * the list, and only then given their default values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Module;
using log4net;
using Renrenex.Rapid.Base;
using System.Collections.Generic;
namespace Renrenex.Rapid.Module
{
	
	/// <summary>
	/// This is generated base class of <see cref="ReportSalesOrderProfitList"/> business object.
	/// </summary>
	/// <remarks>
	/// This class is a collection of <see cref="ReportSalesOrderProfit"/> items.
	/// </remarks>
	[Serializable]
	public class GenReportSalesOrderProfitList : BusinessListBase<ReportSalesOrderProfitList, ReportSalesOrderProfit>
	{		
		/// <summary>
		/// Returns the item's 1-based position, found by comparing each entry with ==, or null if
		/// it is not in the list; for example, the item at index 2 yields 3.
		/// </summary>
		public virtual Int32? GetLineNumber(ReportSalesOrderProfit item)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (item == this[i])
				{
					return i + 1;
				}
			}
			return null;
		}
		public virtual void AddNewReportSalesOrderProfit()
		{
			var item = ReportSalesOrderProfit.NewReportSalesOrderProfit();
			this.Add(item);
			item.DoSetDefaultValues();
		}
		public ReportSalesOrderProfit AddNew()
		{
			var item = ReportSalesOrderProfit.NewReportSalesOrderProfit();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}
		/// <summary>
		/// Data binding calls this to add a row; it builds the row the same way AddNew does and
		/// returns it as object.
		/// </summary>
		protected override object AddNewCore()
		{
			var item = ReportSalesOrderProfit.NewReportSalesOrderProfit();
			this.Add(item);
			item.DoSetDefaultValues();
			return item;
		}

		/// <summary>
		/// Initializes a new instance of this business object.
		/// </summary>
		protected GenReportSalesOrderProfitList(): base()
		{
			// AllowNew lets bound controls add rows, and MarkAsChild makes CSLA treat the list as
			// part of a parent object rather than as a root that is saved on its own.
			this.AllowNew = true;
			this.MarkAsChild();
		}

		public virtual void CloneFrom(ReportSalesOrderProfitList source)
		{
			// List-changed events stay off while the list is emptied and refilled, so bound views
			// get no event for each row; they are turned back on at the end.
			RaiseListChangedEvents = false;
			// Removal runs over a snapshot copy, because removing items while looping over the
			// list itself would break its enumerator.
			List<ReportSalesOrderProfit> deleteList = new List<ReportSalesOrderProfit>(this);
			foreach (ReportSalesOrderProfit item in deleteList)
			{
				this.Remove(item);
			}
			foreach (ReportSalesOrderProfit item in source)
			{
				// Each source row is copied into a freshly created item, so this list never shares
				// row objects with the source.
				var c = ReportSalesOrderProfit.NewReportSalesOrderProfit();
				c.CloneFrom(item);
				this.Add(c);
			}
			RaiseListChangedEvents = true;
		}



		/// <summary>
		/// Load ReportSalesOrderProfitList collection
		/// </summary>
		internal virtual void Fetch(NullableDataReader dr)
		{
			RaiseListChangedEvents = false;
			// Clear runs first, so the list ends up holding exactly one item per reader row and
			// none from before.
			this.Clear();
			while (dr.Read())
			{
				this.Add(ReportSalesOrderProfit.GetReportSalesOrderProfit(dr));
			}
			RaiseListChangedEvents = true;
		}

		/// <summary>
		/// The new List holds the same item objects as this collection, not copies, so changes to
		/// them show in both.
		/// </summary>
		public virtual List<ReportSalesOrderProfit> ExportToList()
		{
		    var list = new List<ReportSalesOrderProfit>();
			foreach (ReportSalesOrderProfit item in this)
			{
			    list.Add(item);
			}
			
			return list;
		}

		#region Criteria

		/// <summary>
		/// Command that loads a <see cref="ReportSalesOrderProfitList"/> from a stored procedure.
		/// </summary>
		[Serializable]
		public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
		{
			internal byte[] OrderStatus;
			internal SmartDate? CombinedDateFrom;
			internal SmartDate? CombinedDateTo;
			internal SmartDate? OrderDateFrom;
			internal SmartDate? OrderDateTo;
			internal Int32? SoPaymentTermsId;
			internal String PaymentMethod;
			internal String SoCustom1;
			internal String SoCustom2;
			internal String SoCustom3;
			internal Int32? SoLocationId;
			internal Int32? SoCustomerId;
			internal String City;
			internal String State;
			internal String PostalCode;
			internal String Country;
			internal bool? UseCurrentCost;
			/// <summary>
			/// Holds the result once DataPortal_ExecuteBody has run; it stays null until then.
			/// </summary>
			internal ReportSalesOrderProfitList list;
            public GenGetFromStoredProcedureCommand(Byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, Int32? SoPaymentTermsId, String PaymentMethod, String SoCustom1, String SoCustom2, String SoCustom3, Int32? SoLocationId, Int32? SoCustomerId, String City, String State, String PostalCode, String Country, bool? UseCurrentCost) 
            { 
				this.OrderStatus = OrderStatus;
				this.CombinedDateFrom = CombinedDateFrom;
				this.CombinedDateTo = CombinedDateTo;
				this.OrderDateFrom = OrderDateFrom;
				this.OrderDateTo = OrderDateTo;
				this.SoPaymentTermsId = SoPaymentTermsId;
				this.PaymentMethod = PaymentMethod;
				this.SoCustom1 = SoCustom1;
				this.SoCustom2 = SoCustom2;
				this.SoCustom3 = SoCustom3;
				this.SoLocationId = SoLocationId;
				this.SoCustomerId = SoCustomerId;
				this.City = City;
				this.State = State;
				this.PostalCode = PostalCode;
				this.Country = Country;
				this.UseCurrentCost = UseCurrentCost;
			}

			protected override void DataPortal_ExecuteBody()
			{
				using (var ctx=Renrenex.Rapid.Base.BulkConnection.GetManager())
				{
                    var cn = ctx.Connection;
					using (var cm = cn.CreateCommand())
					{
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "_RPT2_SalesOrderProfit";
						AddParameters(cm);
                        // The reader is disposed before ExtractOutputParameters runs, because
                        // ADO.NET fills output parameter values only after the reader is closed.
                        using (var dr = new NullableDataReader(cm.ExecuteReader()))
						{
                            list = ReportSalesOrderProfitList.GetReportSalesOrderProfitList(dr);
						}
						ExtractOutputParameters(cm);
					}	
				}
			}
			protected virtual void AddParameters(SqlCommand cm)
			{
				cm.Parameters.AddWithValue("@OrderStatus", OrderStatus);
				// A null SmartDate is passed as null; otherwise DBValue is sent, which CSLA turns
				// into DBNull for an empty date.
				cm.Parameters.AddWithValue("@CombinedDateFrom", (CombinedDateFrom == null) ? (object)CombinedDateFrom : CombinedDateFrom.Value.DBValue);
				cm.Parameters.AddWithValue("@CombinedDateTo", (CombinedDateTo == null) ? (object)CombinedDateTo : CombinedDateTo.Value.DBValue);
				cm.Parameters.AddWithValue("@OrderDateFrom", (OrderDateFrom == null) ? (object)OrderDateFrom : OrderDateFrom.Value.DBValue);
				cm.Parameters.AddWithValue("@OrderDateTo", (OrderDateTo == null) ? (object)OrderDateTo : OrderDateTo.Value.DBValue);
				cm.Parameters.AddWithValue("@SoPaymentTermsId", SoPaymentTermsId);
				cm.Parameters.AddWithValue("@PaymentMethod", PaymentMethod);
				cm.Parameters.AddWithValue("@SoCustom1", SoCustom1);
				cm.Parameters.AddWithValue("@SoCustom2", SoCustom2);
				cm.Parameters.AddWithValue("@SoCustom3", SoCustom3);
				cm.Parameters.AddWithValue("@SoLocationId", SoLocationId);
				cm.Parameters.AddWithValue("@SoCustomerId", SoCustomerId);
				cm.Parameters.AddWithValue("@City", City);
				cm.Parameters.AddWithValue("@State", State);
				cm.Parameters.AddWithValue("@PostalCode", PostalCode);
				cm.Parameters.AddWithValue("@Country", Country);
				cm.Parameters.AddWithValue("@UseCurrentCost", UseCurrentCost);
			}

			/// <summary>
			/// Empty hook that runs after the reader closes, so subclasses can read output
			/// parameters there.
			/// </summary>
			public virtual void ExtractOutputParameters(SqlCommand cm)
			{
			}
		}
		#endregion
	}
}
