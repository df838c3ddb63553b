/*
 * Looks up an item's cost and last purchase price through a CSLA command object. GetItemCost
 * stores the id and type. For non-positive keys it returns nulls without touching the database.
 * Otherwise it sends the command through DataPortal.Execute, and DataPortal_ExecuteBody runs a
 * stored procedure and reads one row into the two nullable decimals. Callers read Cost and
 * LastPurchasePrice from the instance that comes back.
 */
using System;

using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetItemCostAndLastPurchasePrice : RenrenexCommandBase
    {
        int itemId;
        int itemType;

        /// <summary>
        /// Starts at -1, but GetItemCost replaces both values on each path: with null for invalid
        /// keys, or with what the database row holds.
        /// </summary>
        decimal? _Cost = -1;
        decimal? _LastPurchasePrice = -1;

        public static bool CanExecuteCommand()
        {
            return true;
        }

        private CmdGetItemCostAndLastPurchasePrice()
        { /* require use of factory method */ }

        public static CmdGetItemCostAndLastPurchasePrice GetItemCost(int itemId, int itemType)
        {
            CmdGetItemCostAndLastPurchasePrice cmd = new CmdGetItemCostAndLastPurchasePrice();
            cmd.itemId = itemId;
            cmd.itemType = itemType;

            // A zero or negative id or type never reaches the database; for example GetItemCost(0,
            // 3) returns an instance whose Cost and LastPurchasePrice are both null.
            if (itemId <= 0 || itemType <= 0)
            {
                cmd.Cost = null;
                cmd.LastPurchasePrice = null;
            }
            else
                cmd = DataPortal.Execute<CmdGetItemCostAndLastPurchasePrice>(cmd);

            // cmd is either the local object holding nulls or the instance handed back by the data
            // portal, which can be a different object from the one sent.
            return cmd;
        }

        public decimal? Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        public decimal? LastPurchasePrice
        {
            get { return _LastPurchasePrice; }
            set { _LastPurchasePrice = value; }
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection cmn = cm.Connection;
                using (System.Data.SqlClient.SqlCommand cmd = cmn.CreateCommand())
                {
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_Item_GetCostAndLastPurchasePrice";

                    cmd.Parameters.AddWithValue("@ItemId", itemId);
                    cmd.Parameters.AddWithValue("@ItemType", itemType);

                    using (NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader()))
                    {
                        // Only the first row of the result is used: column 0 becomes the cost and
                        // column 1 the last purchase price.
                        dr.Read();
                        _Cost = dr.GetNullableDecimal(0);
                        _LastPurchasePrice = dr.GetNullableDecimal(1);
                    }
                }
            }
        }
    }
}
