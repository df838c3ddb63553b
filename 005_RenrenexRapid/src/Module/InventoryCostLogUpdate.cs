/*
 * Records inventory cost changes through two stored procedures, on a connection that the caller
 * supplies and keeps open. CreateBatch inserts a batch header and stores the new batch id, and
 * each later CreateDetail call adds one product line to that batch. CreateDetail sends whatever
 * InventoryCostLogBatchId holds, so CreateBatch or the setter must run first. Both calls stamp the
 * row with the logged-in user from CurrentSession.
 */
using System;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.Data;

namespace Renrenex.Rapid.Module
{
    public class InventoryCostLogUpdate
    {
        private SqlConnection cn;
        /// <summary>
        /// Zero until CreateBatch runs or a caller sets it; a second CreateBatch replaces it.
        /// </summary>
        private int _InventoryCostLogBatchId;

        public InventoryCostLogUpdate(SqlConnection cn)
        {
            this.cn = cn;
        }

        public int InventoryCostLogBatchId
        {
            get { return _InventoryCostLogBatchId; }
            set { _InventoryCostLogBatchId = value; }
        }

        public void CreateBatch(DateTime? transactionDate, EnumInventoryBatchType.Enums batchType,
            int recordId, string remarks)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.CommandText = "_BASE_InventoryCost_CreateBatch";
                // A null date falls back to the local DateTime.Now.
                cmd.Parameters.AddWithValue("TransactionDate", transactionDate ?? DateTime.Now);
                // SqlClient sends the enum as its underlying integer value.
                cmd.Parameters.AddWithValue("BatchType", batchType);
                cmd.Parameters.AddWithValue("Remarks", remarks);
                cmd.Parameters.AddWithValue("RecordId", recordId);
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);

                SqlParameter par = new SqlParameter("@newId", SqlDbType.Int);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                par = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                cmd.ExecuteNonQuery();

                // If the procedure leaves @newId as DBNull, this cast throws InvalidCastException.
                _InventoryCostLogBatchId = (int)cmd.Parameters["@newId"].Value;
            }
        }

        public void CreateDetail(int prodId, decimal quantity,
            decimal? totalCost, decimal? newLastPurchaseCost)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_BASE_InventoryCost_CreateDetail";
                cmd.Parameters.AddWithValue("InventoryCostLogBatchId", _InventoryCostLogBatchId);
                cmd.Parameters.AddWithValue("ProdId", prodId);
                cmd.Parameters.AddWithValue("Quantity", quantity);
                // Null costs are left out of the call rather than sent as NULL, so the stored
                // procedure's handling of a missing parameter applies.
                if(totalCost.HasValue)
                    cmd.Parameters.AddWithValue("TotalCost", totalCost);
                if (newLastPurchaseCost.HasValue)
                    cmd.Parameters.AddWithValue("NewLastPurchaseCost", newLastPurchaseCost.Value);
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);

                SqlParameter par = new SqlParameter("@newId", SqlDbType.Int);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                par = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                cmd.ExecuteNonQuery();
            }
        }
    }
}
