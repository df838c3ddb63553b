using System;
using System.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A one-off change of an item's average cost, written to the inventory cost log as a
	/// Cost Adjustment batch (remarks = Reason) with a single detail of quantity 0; the procedure
	/// keeps the last purchase cost. DoAdjustment runs on the thread's shared connection, so when
	/// called from server-side save code it joins that save's connection and transaction.
	/// </summary>
	public class InventoryCostAdjustment
	{
		private readonly int _ProdId;
		private string _Reason = string.Empty;
		private decimal? _AverageCostAfter;

		public InventoryCostAdjustment(int prodId)
		{
			_ProdId = prodId;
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

		/// <summary>
		/// Writes the adjustment, dated now. Does nothing when no cost is set.
		/// </summary>
		public void DoAdjustment()
		{
			if (!_AverageCostAfter.HasValue)
			{
				return;
			}
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				InventoryCostLogUpdate log = new InventoryCostLogUpdate(cn);
				log.CreateBatch(null, EnumInventoryBatchType.Enums.CostAdjustment, _ProdId, _Reason);

				using (SqlCommand cmd = cn.CreateCommand())
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandText = "_BASE_InventoryCost_CreateDetail";
					cmd.Parameters.AddWithValue("@InventoryCostLogBatchId", log.InventoryCostLogBatchId);
					cmd.Parameters.AddWithValue("@ProdId", _ProdId);
					// Quantity 0: the detail records a cost change only.
					cmd.Parameters.AddWithValue("@Quantity", 0m);
					cmd.Parameters.AddWithValue("@NewAverageCost", _AverageCostAfter.Value);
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
