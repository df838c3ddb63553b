/*
 * Holds a stock transfer and posts it to inventory, with the same authorization-then-data-portal
 * factory pattern as adjustments. TransferStock validates the object and runs
 * TransferStockCommand, which writes one inventory batch row and then has every line write its own
 * detail row on the same connection. AddByLocations loads current inventory for the given
 * locations and appends one line for each item and location not already present. Each such line
 * moves its whole on-hand quantity to the global default location.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class StockTransfer : GenStockTransfer
    {

        #region Static variables

        /// <summary>
        /// Shared instance used for the permission checks in the factory methods, created on first
        /// access.
        /// </summary>
        protected static StockTransfer securityInstance;

        #endregion

        #region Static properties
        public static StockTransfer SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new StockTransfer();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods

        public static StockTransfer NewStockTransfer()
        {
            // The permission check comes before any data access, so an unauthorized caller gets a
            // SecurityException.
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add StockTransfer");
            
            StockTransfer obj = DataPortal.Create<StockTransfer>();
            // A freshly created transfer is marked clean until the user edits it.
            obj.MarkClean();
            return obj;
        }

        public static StockTransfer GetStockTransfer(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");
            
            StockTransfer obj;
            obj = DataPortal.Fetch<StockTransfer>(new Criteria(id));
            return obj;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Transfer lines never read on-hand quantities, so no inventory cache is built here.
        /// </summary>
        protected StockTransfer() { }

        #endregion

        /// <summary>
        /// Throws a ValidationException when invalid. Returns true only if some line wrote a row;
        /// lines with the same source and destination, or a zero quantity, write none.
        /// </summary>
        public bool TransferStock(Boolean AllowNegativeInventory)
        {
            if (! IsValid)
            {
                throw new ValidationException("Stock Transfer is invalid");
            }

            TransferStockCommand cmd = new TransferStockCommand(this, AllowNegativeInventory);
            cmd = DataPortal.Execute(cmd);

            return cmd.InventoryAdjusted;
        }

        /// <summary>
        /// The keys use product, from-location and from-sublocation only, so lines that differ only
        /// in destination share a key.
        /// </summary>
        private HashedSet<ItemAndLocation> GetExistingItemAndLocations()
        {
            HashedSet<ItemAndLocation> list = new HashedSet<ItemAndLocation>();

            foreach (StockTransferLine line in this.StockTransferLineList)
            {
                ItemAndLocation itemAndLoc = new ItemAndLocation(line.ProdId, line.FromLocationId, line.FromSublocation);
                list.Add(itemAndLoc);
            }

            return list;
        }

        public int AddByLocations(IEnumerable<Int32> locationIds)
        {
            // Qualified with global:: because the command type sits in the global namespace.
            global::CmdGetInventoryByLocation cmd = new global::CmdGetInventoryByLocation(locationIds);
            
            cmd = DataPortal.Execute(cmd);

            int Count=0;

            // List-change events are off during the bulk add, and a single ResetBindings
            // afterwards makes bound views refresh once.
            this.StockTransferLineList.RaiseListChangedEvents = false;
            HashedSet<ItemAndLocation> existingList = GetExistingItemAndLocations();

            foreach (ItemQuantityLocation iql in cmd.results) 
            {
                // Skips pairs already present as lines. Adding each new key also skips duplicates
                // within the same result set.
                if (!existingList.Contains(new ItemAndLocation(iql)))
                {
                    existingList.Add(new ItemAndLocation(iql));

                    // ProdId is assigned first because its setter fills default locations. The
                    // explicit locations below must come after it, or those defaults would
                    // overwrite them.
                    StockTransferLine line = this.StockTransferLineList.AddNew();

                    line.ProdId = iql.ProdId;
                    line.FromLocationId = iql.LocationId;
                    line.FromSublocation = iql.Sublocation;
                    // The destination is always the global default location, with an empty
                    // sublocation.
                    line.ToLocationId = GlobalDefaults.Instance.DefaultLocationId;
                    line.ToSublocation = string.Empty;
                    // The whole on-hand quantity found at the source is moved.
                    line.Quantity = iql.Quantity;

                    Count++;
                }
            }

            this.StockTransferLineList.RaiseListChangedEvents = true;
            this.StockTransferLineList.ResetBindings();

            // The number of lines added; skipped pairs are not counted.
            return Count;
        }        

        public class TransferStockCommand : RenrenexCommandBase
        {

            private int InventoryBatchLogId;
            private Boolean AllowNegativeInventory;
            private StockTransfer bo;
            private Boolean _InventoryAdjusted = false;
            public Boolean InventoryAdjusted {
                get { return _InventoryAdjusted; }
                set { _InventoryAdjusted = value; }
            }

            public TransferStockCommand(StockTransfer bo, Boolean AllowNegativeInventory)
            {
                this.bo = bo;
                this.AllowNegativeInventory = AllowNegativeInventory;
            }

            /// <summary>
            /// The batch row is written before the lines, which need its id. Unlike adjustments, no
            /// RecordId is sent.
            /// </summary>
            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection cn = cm.Connection;

                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_BASE_Inventory_CreateInventoryBatch";
                        
                        cmd.Parameters.AddWithValue("BatchDate", DateTime.Now);
                        cmd.Parameters.AddWithValue("BatchType", EnumInventoryBatchType.Enums.StockTransfer);
                        cmd.Parameters.AddWithValue("Remarks", bo.Reason);
                        cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);
                        
                        SqlParameter parm = new SqlParameter("@newId", SqlDbType.Int);
                        parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);
                        parm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                        parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);

                        cmd.ExecuteNonQuery();
                        InventoryBatchLogId = (Int32)cmd.Parameters["@newId"].Value;
                    }
                    
                    foreach (StockTransferLine line in bo.StockTransferLineList) 
                    {
                        // The non-short-circuit |= still calls every line, and the flag ends up
                        // true if any line wrote a row.
                        InventoryAdjusted |= line.CreateInventoryDetail(cn, InventoryBatchLogId, AllowNegativeInventory);
                    }
                }
            }
        }
    }
}
