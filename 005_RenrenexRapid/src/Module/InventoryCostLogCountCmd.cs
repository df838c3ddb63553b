/*
 * Counts the inventory cost log rows that match a listing criteria object by running a stored
 * procedure through the CSLA data portal. GetTotalCount builds a command that holds the criteria
 * and hands it to the data portal. The data portal then runs DataPortal_ExecuteBody, which maps
 * every criteria value to a procedure parameter and stores the single integer the procedure
 * returns. The caller reads the count from the command the portal hands back, not from the one it
 * built.
 */
namespace Renrenex.Rapid.Module
{	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlTypes;
	using System.Data.SqlClient;
	using Csla;
	using Csla.Data;
	using Renrenex.Rapid.Base;
	

	[Serializable()]
	internal class InventoryCostLogCountCmd : RenrenexCommandBase
	{
		/// <summary>
		/// Always returns true, so this command applies no permission check of its own.
		/// </summary>
		public static bool CanExecuteCommand() 
		{
 			return true;
		}
			
		/// <summary>
		/// Set only inside DataPortal_ExecuteBody, from column 0 of the first result row.
		/// </summary>
		private int _totalCount;
		public int TotalCount { get { return _totalCount; } }
		
		/// <summary>
		/// Assigned by GetTotalCount before execution and serialized with the command, so the
		/// filters travel to wherever the data portal runs. It must be non-null, because every
		/// parameter line dereferences it.
		/// </summary>
		private InventoryCostLogListingCriteria criteria;
		
		public static int GetTotalCount(InventoryCostLogListingCriteria criteria)
		{
			InventoryCostLogCountCmd cmd = new InventoryCostLogCountCmd();
			cmd.criteria = criteria;
			// The result must be taken from the returned object. The data portal can return a
			// different instance than it was given, and _totalCount is filled on the executed
			// copy.
			cmd = DataPortal.Execute<InventoryCostLogCountCmd>(cmd);
			return cmd.TotalCount;
		}
		
		/// <summary>
		/// Private, so GetTotalCount is the only way to build the command, and criteria is
		/// therefore always set before execution.
		/// </summary>
		private InventoryCostLogCountCmd()
		{
		}	

		protected override void DataPortal_ExecuteBody() {
			using (ConnectionManager cntMgr = ConnectionManager.GetManager()) {
      	SqlConnection cn = (SqlConnection) cntMgr.Connection;
	      using (SqlCommand cm = cn.CreateCommand()) 
	      {
	        cm.CommandType = CommandType.StoredProcedure;
	        cm.CommandText = "INV_InventoryCostLog_ListGetTotalCount";
					// The batch type list is turned into one parameter value by SQLIntListCreator
					// rather than into one parameter per item.
					cm.Parameters.AddWithValue("@BatchTypeList", SQLIntListCreator.GetList(criteria.BatchTypeList));
					cm.Parameters.AddWithValue("@BatchType", (object) this.criteria.BatchType);
					// An unset date bound is sent as null; a set bound is sent as its SmartDate
					// DBValue.
					cm.Parameters.AddWithValue("@TransactionDateFrom", (!this.criteria.TransactionDateFrom.HasValue ? (SmartDate?) null : this.criteria.TransactionDateFrom.Value.DBValue));
					cm.Parameters.AddWithValue("@TransactionDateTo", (!this.criteria.TransactionDateTo.HasValue ? (SmartDate?) null : this.criteria.TransactionDateTo.Value.DBValue));
					cm.Parameters.AddWithValue("@QuantityFrom", (object) this.criteria.QuantityFrom);
					cm.Parameters.AddWithValue("@QuantityTo", (object) this.criteria.QuantityTo);
					cm.Parameters.AddWithValue("@QuantityBeforeFrom", (object) this.criteria.QuantityBeforeFrom);
					cm.Parameters.AddWithValue("@QuantityBeforeTo", (object) this.criteria.QuantityBeforeTo);
					cm.Parameters.AddWithValue("@QuantityAfterFrom", (object) this.criteria.QuantityAfterFrom);
					cm.Parameters.AddWithValue("@QuantityAfterTo", (object) this.criteria.QuantityAfterTo);
					cm.Parameters.AddWithValue("@AverageCostBeforeFrom", (object) this.criteria.AverageCostBeforeFrom);
					cm.Parameters.AddWithValue("@AverageCostBeforeTo", (object) this.criteria.AverageCostBeforeTo);
					cm.Parameters.AddWithValue("@AverageCostAfterFrom", (object) this.criteria.AverageCostAfterFrom);
					cm.Parameters.AddWithValue("@AverageCostAfterTo", (object) this.criteria.AverageCostAfterTo);
					cm.Parameters.AddWithValue("@CurrencyIdBefore", (object) this.criteria.CurrencyIdBefore);
					cm.Parameters.AddWithValue("@CurrencyIdAfter", (object) this.criteria.CurrencyIdAfter);
					cm.Parameters.AddWithValue("@CostChanged", (object) this.criteria.CostChanged);
					cm.Parameters.AddWithValue("@CreatedUserId", (object) this.criteria.CreatedUserId);
					cm.Parameters.AddWithValue("@UserName", (object) this.criteria.UserName);
					cm.Parameters.AddWithValue("@ProdId", (object) this.criteria.ProdId);
					cm.Parameters.AddWithValue("@ItemName", (object) this.criteria.ItemName);
					cm.Parameters.AddWithValue("@ItemDescription", (object) this.criteria.ItemDescription);
					cm.Parameters.AddWithValue("@RecordId", (object) this.criteria.RecordId);
					cm.Parameters.AddWithValue("@Remarks", (object) this.criteria.Remarks);
					// The reader is disposed in the finally block, so the connection is released
					// even if reading the count throws.
					NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()); 
					try {
						// The return value of Read is ignored. If the procedure returns no row,
						// GetInt32 throws instead of yielding zero.
						dr.Read();
						this._totalCount = dr.GetInt32(0);
					} finally {
						if (dr != null) dr.Dispose();
					}
	      }
	    }
		}
	}
}
