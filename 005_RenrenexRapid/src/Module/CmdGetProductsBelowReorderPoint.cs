/*
 * Collects the items the database reports as below their reorder point. GetItemReorderQty builds a
 * parameterless command, sends it through DataPortal.Execute and returns the _Reorders list of the
 * instance that comes back. DataPortal_ExecuteBody fills that list with one ReorderInfo per row of
 * a stored procedure. No parameters are passed, so the procedure alone decides which items
 * qualify.
 */
using System;
using System.Collections.Generic;

using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetProductsBelowReorderPoint : RenrenexCommandBase
    {
        /// <summary>
        /// Initialised here so callers get an empty list rather than null when no rows come back;
        /// GetItemReorderQty returns this list object itself.
        /// </summary>
        List<ReorderInfo> _Reorders = new List<ReorderInfo>();

        public static bool CanExecuteCommand()
        {
            return true;
        }

        private CmdGetProductsBelowReorderPoint()
        {
            /* require use of factory method */
        }

        public static List<ReorderInfo> GetItemReorderQty()
        {
            CmdGetProductsBelowReorderPoint cmd = new CmdGetProductsBelowReorderPoint();
            cmd = DataPortal.Execute<CmdGetProductsBelowReorderPoint>(cmd);
            return cmd._Reorders;
        }

        protected override void DataPortal_ExecuteBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                System.Data.SqlClient.SqlConnection cnn = cm.Connection;
                using (System.Data.SqlClient.SqlCommand cmm = cnn.CreateCommand())
                {
                    cmm.CommandType = System.Data.CommandType.StoredProcedure;
                    cmm.CommandText = "_INV_ReorderStock_GetItemsBelowReorderPoint";

                    using (NullableDataReader dr = new NullableDataReader(cmm.ExecuteReader()))
                    {
                        // Columns are read by position: 0 item id, 1 item type, 2 reorder point, 3
                        // reorder quantity, 4 vendor id; only the last three are read as nullable.
                        while (dr.Read())
                        {
                            ReorderInfo info = new ReorderInfo();
                            info.ItemId = dr.GetInt32(0);
                            info.ItemType = dr.GetInt32(1);
                            info.ReorderPoint = dr.GetNullableDecimal(2);
                            info.ReorderQuantity = dr.GetNullableDecimal(3);
                            info.VendorId = dr.GetNullableInt32(4);

                            _Reorders.Add(info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A struct, so an element taken from the list is a copy; changing its fields does not
        /// change the stored entry.
        /// </summary>
        public struct ReorderInfo
        {
            public int ItemId;
            public int ItemType;
            public decimal? ReorderPoint;
            public decimal? ReorderQuantity;
            public int? VendorId;
        }
    }
}
