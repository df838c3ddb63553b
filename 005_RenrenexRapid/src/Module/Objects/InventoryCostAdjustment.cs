using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A one-off change of an item's average cost, written to the inventory cost log as a
	/// Cost Adjustment batch (remarks = Reason) with a single detail of quantity 0. Only the
	/// costs that are set are sent; the procedure keeps the others. DoAdjustment runs on the
	/// thread's shared connection, so when called from server-side save code it joins that save's
	/// connection and transaction.
	/// </summary>
	public class InventoryCostAdjustment
	{
		private readonly int _ProdId;
		private string _Reason = string.Empty;
		private decimal? _AverageCostAfter;
		private decimal? _LastPurchaseCostAfter;
		private DateTime? _TransactionDate;

		public InventoryCostAdjustment(int prodId)
		{
			_ProdId = prodId;
		}

		public int ProdId
		{
			get { return _ProdId; }
		}

		public string Reason
		{
			get { return _Reason; }
			set { _Reason = value ?? string.Empty; }
		}

		public decimal? AverageCostAfter
		{
			get { return _AverageCostAfter; }
			set { _AverageCostAfter = value; }
		}

		public decimal? LastPurchaseCostAfter
		{
			get { return _LastPurchaseCostAfter; }
			set { _LastPurchaseCostAfter = value; }
		}

		/// <summary>
		/// Null means now.
		/// </summary>
		public DateTime? TransactionDate
		{
			get { return _TransactionDate; }
			set { _TransactionDate = value; }
		}

		/// <summary>
		/// Writes the adjustment. Does nothing when no cost is set.
		/// </summary>
		public void DoAdjustment()
		{
			if (!_AverageCostAfter.HasValue && !_LastPurchaseCostAfter.HasValue)
			{
				return;
			}
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				InventoryCostLogUpdate log = new InventoryCostLogUpdate(cn);
				log.CreateBatch(_TransactionDate, EnumInventoryBatchType.Enums.CostAdjustment, _ProdId, _Reason);

				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "_BASE_InventoryCost_CreateDetail";
					cmd.Parameters.AddWithValue("@InventoryCostLogBatchId", log.InventoryCostLogBatchId);
					cmd.Parameters.AddWithValue("@ProdId", _ProdId);
					// Quantity 0: the detail records a cost change only.
					cmd.Parameters.AddWithValue("@Quantity", 0m);
					if (_AverageCostAfter.HasValue)
						cmd.Parameters.AddWithValue("@NewAverageCost", _AverageCostAfter.Value);
					if (_LastPurchaseCostAfter.HasValue)
						cmd.Parameters.AddWithValue("@NewLastPurchaseCost", _LastPurchaseCostAfter.Value);
					cmd.Parameters.AddWithValue("@CreatedUserId", CurrentSession.LoggedInUserId);

					SqlParameter param = new SqlParameter("@newId", SqlDbType.Int);
					param.Direction = ParameterDirection.Output;
					cmd.Parameters.Add(param);

					param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
					param.Direction = ParameterDirection.Output;
					cmd.Parameters.Add(param);

					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
