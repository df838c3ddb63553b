/*
 * Holds a stock adjustment and posts it to inventory. The factory methods first ask a shared,
 * lazily created instance whether the user may add or view records, and only then go through the
 * CSLA data portal. Each adjustment owns an on-demand inventory cache, which its lines read to
 * learn current on-hand quantities. AdjustStock validates the object and runs AdjustStockCommand.
 * That command writes one inventory batch row, then has every line in StockAdjustmentLineList
 * write its detail row on the same connection, and reports whether any line wrote one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Principal;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class StockAdjustment : GenStockAdjustment
    {

        #region Static variables

        /// <summary>
        /// Shared instance used only to answer the authorization questions in the factory methods
        /// below.
        /// </summary>
        protected static StockAdjustment securityInstance;

        #endregion

        #region Static properties
        public static StockAdjustment SecurityInstance
        {
            get
            {
                // The first access builds it with the protected constructor, so it also gets its
                // own inventory cache.
                if (securityInstance == null)
                {
                    securityInstance = new StockAdjustment();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods

        public static StockAdjustment NewStockAdjustment()
        {
            // The permission check comes before any data portal call, so an unauthorized caller
            // gets a SecurityException and no data is touched.
            if (!SecurityInstance.CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add StockAdjustment");

            StockAdjustment obj = DataPortal.Create<StockAdjustment>();
            // Marks the freshly created object clean, so it does not count as dirty until the user
            // edits it.
            obj.MarkClean();
            return obj;
        }

        public static StockAdjustment GetStockAdjustment(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new System.Security.SecurityException("User not authorized to view a resource");

            StockAdjustment obj;
            obj = DataPortal.Fetch<StockAdjustment>(new Criteria(id));
            return obj;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Not serialized and not part of undo snapshots, so a copy that has crossed the data
        /// portal through serialization has a null cache, because constructors do not run on
        /// deserialization.
        /// </summary>
        [System.NonSerialized]
        [NotUndoable()]
        private InventoryOnDemandCache inventoryCache;
        
        protected StockAdjustment()
        {
            // Each adjustment gets its own cache, so quantity lookups made by its lines are scoped
            // to this object.
            inventoryCache = new InventoryOnDemandCache(true);
        }

        #endregion

        public InventoryOnDemandCache InventoryCache
        {
            get { return inventoryCache; }
        }
        
        /// <summary>
        /// Throws a ValidationException when the object is invalid. Otherwise it returns true only
        /// if at least one line actually wrote an inventory detail row.
        /// </summary>
        public bool AdjustStock(Boolean AllowNegativeInventory)
        {
            if (! IsValid)
            {
                throw new Csla.Validation.ValidationException("Stock Adjustment is invalid");
            }
            
            AdjustStockCommand cmd = new AdjustStockCommand(this, AllowNegativeInventory);
            // The data portal returns the executed command, which can be a different instance, so
            // the result is read from the returned object and not from the one built above.
            cmd = DataPortal.Execute(cmd);

            return cmd.InventoryAdjusted;
        }

        /// <summary>
        /// Sent as the RecordId of the inventory batch, and null when never set.
        /// </summary>
        private int? _RecordId = null;
        public int? RecordId {
            get { return _RecordId; }
            set { _RecordId = value; }
        }
        
        /// <summary>
        /// Carries the adjustment and the negative-inventory flag through the data portal, then
        /// does the database work in one connection.
        /// </summary>
        public class AdjustStockCommand : RenrenexCommandBase {

            private int InventoryBatchLogId;
            private Boolean AllowNegativeInventory;
            private StockAdjustment bo;
            private Boolean _InventoryAdjusted = false;
            public Boolean InventoryAdjusted {
                get { return _InventoryAdjusted; }
                set { _InventoryAdjusted = value; }
            }

            public AdjustStockCommand(StockAdjustment bo, Boolean AllowNegativeInventory)
            {
                this.bo = bo;
                this.AllowNegativeInventory = AllowNegativeInventory;
            }

            /// <summary>
            /// The batch row must be created first, because every detail row written by the lines
            /// needs its new id.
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
                        // Stamped with the local clock of whichever machine executes the command.
                        cmd.Parameters.AddWithValue("BatchDate", DateTime.Now);
                        cmd.Parameters.AddWithValue("BatchType", EnumInventoryBatchType.Enums.StockAdjustment);
                        cmd.Parameters.AddWithValue("RecordId", bo.RecordId);
                        cmd.Parameters.AddWithValue("Remarks", bo.Reason);
                        cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);
                        
                        SqlParameter parm = new SqlParameter("@newId", SqlDbType.Int);
                        // Both output parameters are registered, but only @newId is read back
                        // here.
                        parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);
                        parm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                        parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);

                        cmd.ExecuteNonQuery();
                        InventoryBatchLogId = (Int32)cmd.Parameters["@newId"].Value;
                    }

                    foreach (StockAdjustmentLine line in bo.StockAdjustmentLineList)
                    {
                        // The non-short-circuit |= still calls every line. Example: lines
                        // returning false, true, false leave InventoryAdjusted true, and all three
                        // lines ran.
                        InventoryAdjusted |= line.CreateInventoryDetail(cn, InventoryBatchLogId, AllowNegativeInventory);
                    }
                }
            }
        }
    }
}
