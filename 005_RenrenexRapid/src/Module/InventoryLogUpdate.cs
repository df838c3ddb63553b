/*
 * Writes inventory movements through stored procedures on a connection that the caller supplies,
 * which must already be open. The batch id returned by CreateBatchWithCost is kept in
 * InventoryLogBatchId and sent with each later detail, so starting a new batch redirects all
 * following details. CreateBatch and CreateDetail are shorthands that fill in fixed values for the
 * cost arguments. InventoryUpdated becomes true once any detail call has completed, so the caller
 * can check afterward whether stock was touched.
 */
using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using System.Data;

namespace Renrenex.Rapid.Module
{
    //This class is used to record inventory transactions 2007-07-16
    //There are two steps to create an inventory transaction.
    //1) Call CreateBatch to create a InventoryLogBatch .  It has one or more InventoryLog
    //2) Call CreateDetail one or more times to create one or more InventoryLog records 
    //Once an InvnetoryLog record is created, inventory is adjusted accordingly by a DB trigger.
    //Each inventory detail transaction is passed to the database through a stored proc who will validate the data, 
    //and apply any cost changes if needed, and adjust inventory if needed.
    public class InventoryLogUpdate
    {
        private SqlConnection cn;
        private int _InventoryLogBatchId;
        /// <summary>
        /// Set only after a detail command succeeds and never reset here; only the setter clears
        /// it, so a reused instance keeps it true.
        /// </summary>
        private bool _InventoryUpdated;

        public InventoryLogUpdate(SqlConnection cn)
        {
            this.cn = cn;
        }

        public int InventoryLogBatchId
        {
            get { return _InventoryLogBatchId; }
            set { _InventoryLogBatchId = value; }
        }

        public bool InventoryUpdated
        {
            get
            {
                return _InventoryUpdated;
            }
            set
            {
                _InventoryUpdated = value;
            }
        }

        public void CreateBatch(DateTime? transactionDate, EnumInventoryBatchType.Enums batchType, int recordId, string remarks)
        {
            // Same as CreateBatchWithCost with adjustCost true.
            this.CreateBatchWithCost(transactionDate, batchType, recordId, remarks, true);
        }

        public void CreateBatchWithCost(DateTime? transactionDate, EnumInventoryBatchType.Enums batchType,
            int recordId, string remarks, bool adjustCost)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.CommandText = "_BASE_Inventory_CreateInventoryBatch";
                // A null date falls back to the local DateTime.Now, and the batch type is sent as
                // its underlying integer.
                cmd.Parameters.AddWithValue("BatchDate", transactionDate ?? DateTime.Now);
                cmd.Parameters.AddWithValue("BatchType", batchType);
                cmd.Parameters.AddWithValue("Remarks", remarks);
                cmd.Parameters.AddWithValue("RecordId", recordId);
                cmd.Parameters.AddWithValue("AdjustCost", adjustCost);
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);

                SqlParameter par = new SqlParameter("@newId", SqlDbType.Int);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                par = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                cmd.ExecuteNonQuery();

                // If the procedure leaves @newId as DBNull, this cast throws InvalidCastException
                // and the previous batch id stays.
                _InventoryLogBatchId = (int)cmd.Parameters["@newId"].Value;
            }
        }

        public void CreateDetail(int prodId, decimal quantity, int? fromLocationId, string fromSublocation,
            int? toLocationId, string toSublocation, bool allowNegativeInventory)
        {
            // Sends no new currency and no total cost, and always asks for the cost log to be
            // adjusted.
            CreateDetailWithCost(prodId, quantity, fromLocationId, fromSublocation, toLocationId,
                 toSublocation, null, allowNegativeInventory, true, null);
        }

        public void CreateDetailWithCost(int prodId, decimal quantity, int? fromLocationId, string fromSublocation,
            int? toLocationId, string toSublocation, int? newCurrencyId, bool allowNegativeInventory,bool adjustInventoryCostLog, decimal? totalCost)
        {
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_BASE_Inventory_CreateInventoryDetail";
                cmd.Parameters.AddWithValue("InventoryLogBatchId", _InventoryLogBatchId);
                cmd.Parameters.AddWithValue("ProdId", prodId);
                // Null location ids are left out of the call, but sublocations are always sent,
                // with null turned into an empty string. A move with only toLocationId 5 sends
                // ToLocationId 5 and both sublocations empty.
                if (fromLocationId.HasValue)
                    cmd.Parameters.AddWithValue("FromLocationId", fromLocationId.Value);
                cmd.Parameters.AddWithValue("FromSublocation", fromSublocation ?? string.Empty);
                if (toLocationId.HasValue)
                    cmd.Parameters.AddWithValue("ToLocationId", toLocationId.Value);
                cmd.Parameters.AddWithValue("ToSublocation", toSublocation ?? string.Empty);
                cmd.Parameters.AddWithValue("Quantity", quantity);
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);
                if(newCurrencyId.HasValue)
                    cmd.Parameters.AddWithValue("NewCurrencyId", newCurrencyId);
                cmd.Parameters.AddWithValue("AllowNegativeInventory", allowNegativeInventory);
                // Some parameter names carry @ and others do not; SqlClient adds the prefix when
                // it is missing, so both forms reach the procedure the same way.
                cmd.Parameters.AddWithValue("@AdjustCost",adjustInventoryCostLog);
                if (totalCost.HasValue)
                    cmd.Parameters.AddWithValue("@TotalCost", totalCost);
                SqlParameter par = new SqlParameter("@newId", SqlDbType.Int);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                par = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                par.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(par);

                // If this throws, the flag below stays unchanged.
                cmd.ExecuteNonQuery();
            } 
            InventoryUpdated = true;
        }
    }
}
