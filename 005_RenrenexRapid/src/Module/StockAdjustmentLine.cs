/*
 * Represents one line of a stock adjustment and keeps QuantityBefore, Difference and QuantityAfter
 * consistent with each other. Picking a product, location or sublocation re-reads the on-hand
 * quantity and inventory timestamp from the parent adjustment's cache, then resets the difference
 * to remove one unit. Each further barcode scan removes one more. When the adjustment is posted,
 * CreateInventoryDetail writes a detail row that moves the absolute difference into or out of the
 * line's location, with a timestamp check when a quantity was known.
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
    public class StockAdjustmentLine : GenStockAdjustmentLine, IBarcodeScanAnother
    {
        #region Static variables

        /// <summary>
        /// Shared instance kept for authorization queries, created on first access.
        /// </summary>
        protected static StockAdjustmentLine securityInstance;

        #endregion

        #region Static properties
        public static StockAdjustmentLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new StockAdjustmentLine();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods

        internal static StockAdjustmentLine NewStockAdjustmentLine()
        {
            return new StockAdjustmentLine();
        }

        internal static StockAdjustmentLine GetStockAdjustmentLine(NullableDataReader dr)
        {
            return new StockAdjustmentLine(dr);
        }

        #endregion

        #region Constructors


        protected StockAdjustmentLine() { }

        protected StockAdjustmentLine(NullableDataReader dr) : base(dr) { }

        /// <summary>
        /// A new line starts with no inventory timestamp until UpdateQuantityBefore reads one from
        /// the cache.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            _InventoryTimestamp = null;
        }

        #endregion

        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                // Reacts only to a real change, so reassigning the same product keeps the
                // difference the user entered.
                if (base.ProdId != value)
                {
                    base.ProdId = value;
                    // Defaults are written through base setters, which skip this class's
                    // LocationId and Sublocation overrides. The quantity lookup and the reset to
                    // -1 therefore happen once, here, and not once per property.
                    UpdateItemDefaults();
                    UpdateQuantityBefore();
                    InitializeDifferenceToRemoveOne();
                }
            }
        }

        public override decimal? Difference
        {
            get
            {
                return base.Difference;
            }
            set
            {
                if (_Difference != value)
                {
                    // These three setters write the backing fields directly and never call each
                    // other, so updating one derived value cannot recurse. A null QuantityBefore
                    // makes QuantityAfter null through lifted arithmetic.
                    _Difference = value;
                    // Example: before 10 and a difference of -1 give an after of 9.
                    _QuantityAfter = _QuantityBefore + _Difference;

                    PropertyHasChanged("Difference");
                    PropertyHasChanged("QuantityAfter");
                }
            }
        }

        public override decimal? QuantityBefore
        {
            get
            {
                return base.QuantityBefore;
            }
            set
            {
                if (_QuantityBefore != value)
                {
                    _QuantityBefore = value;
                    // Keeps QuantityAfter fixed and re-derives the difference. Example: with after
                    // 9, a before that changes from 10 to 12 turns the difference into -3.
                    _Difference = _QuantityAfter - _QuantityBefore;

                    PropertyHasChanged("QuantityBefore");
                    PropertyHasChanged("Difference");
                }
            }
        }

        public override decimal? QuantityAfter
        {
            get
            {
                return base.QuantityAfter;
            }
            set
            {
                if (_QuantityAfter != value)
                {
                    _QuantityAfter = value;
                    // Example: before 10 and an entered after of 15 give a difference of 5.
                    _Difference = _QuantityAfter - _QuantityBefore;

                    PropertyHasChanged("QuantityAfter");
                    PropertyHasChanged("Difference");
                }
            }
        }

        private void UpdateItemDefaults()
        {
            SetDefaultLocation();
        }

        #region Default Location

            private void SetDefaultLocation()
            {
                base.LocationId = ItemCacheListManager.Instance.GetDefaultLocation(null, ProdId);
                base.Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
            }

            public override int LocationId
            {
                get
                {
                    return base.LocationId;
                }
                set
                {
                    // There is no change check, so every assignment, even of the same value,
                    // re-reads the on-hand quantity and resets the difference to -1.
                    base.LocationId = value;

                    UpdateQuantityBefore();
                    InitializeDifferenceToRemoveOne();
                }
            }

        #endregion

        private void InitializeDifferenceToRemoveOne()
        {
            // Goes through the Difference setter, so QuantityAfter becomes QuantityBefore minus
            // one.
            Difference = -1;
        }

        private void DecrementStock()
        {
            // Also goes through the setter. A null difference stays null.
            Difference--;
        }

        public override string Sublocation
        {
            get
            {
                return base.Sublocation;
            }
            set
            {
                base.Sublocation = value;

                UpdateQuantityBefore();
                InitializeDifferenceToRemoveOne();
            }
        }

        public void UpdateQuantityBefore()
        {
            // Precondition: Parent must be a StockAdjustmentLineList whose ParentStockAdjustment
            // is set. Otherwise the cast or the cache access fails.
            this.QuantityBefore = ((StockAdjustmentLineList)this.Parent).ParentStockAdjustment.InventoryCache.GetQuantityOnHand(this.ProdId, this.LocationId, this.Sublocation);
            // The timestamp is captured together with the quantity, so CreateInventoryDetail can
            // send it for the concurrency check.
            this.InventoryTimestamp = ((StockAdjustmentLineList)this.Parent).ParentStockAdjustment.InventoryCache.GetInventoryTimestamp(this.ProdId, this.LocationId, this.Sublocation);
        }

        protected override void DoAddCustomBusinessRules()
        {
            // A line with a null Difference fails validation.
            ValidationRules.AddRule(CommonValidationRules.FieldNotNull, new RuleArgs("Difference"));
        }

        internal bool CreateInventoryDetail(SqlConnection cn, int InventoryBatchLogId, Boolean AllowNegativeInventory)
        {
            // A zero difference writes nothing and reports false to the command.
            if (_Difference == 0)
            {
                return false;
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_BASE_Inventory_CreateInventoryDetail";
                
                cmd.Parameters.AddWithValue("InventoryLogBatchId", InventoryBatchLogId);
                cmd.Parameters.AddWithValue("ProdId", _ProdId);
                // A positive difference adds stock into the line's location through the To
                // parameters. A negative one removes stock through the From parameters. Example:
                // -3 sends FromLocationId and Quantity 3.
                if (_Difference > 0)
                {
                    cmd.Parameters.AddWithValue("ToLocationId", _LocationId);
                    cmd.Parameters.AddWithValue("ToSublocation", _Sublocation);
                    cmd.Parameters.AddWithValue("Quantity", _Difference);
                    // The timestamp check is requested only when a before-quantity was known, and
                    // the timestamp is the one captured by UpdateQuantityBefore.
                    if (_QuantityBefore.HasValue)
                    {
                        cmd.Parameters.AddWithValue("CheckTimestamp", 1);
                        cmd.Parameters.AddWithValue("OldTimestampTo", _InventoryTimestamp);
                    }
                }
                else
                {
                    cmd.Parameters.AddWithValue("FromLocationId", _LocationId);
                    cmd.Parameters.AddWithValue("FromSublocation", _Sublocation);
                    cmd.Parameters.AddWithValue("Quantity", -_Difference);
                    if (_QuantityBefore.HasValue)
                    {
                        cmd.Parameters.AddWithValue("CheckTimestamp", 1);
                        cmd.Parameters.AddWithValue("OldTimestampFrom", _InventoryTimestamp);
                    }
                }
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);
                // Passed through unchanged, so the stored procedure applies the caller's
                // negative-inventory choice.
                cmd.Parameters.AddWithValue("AllowNegativeInventory", AllowNegativeInventory);

                SqlParameter parm = new SqlParameter("@newId", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);
                parm = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                parm.Direction = ParameterDirection.Output; cmd.Parameters.Add(parm);

                cmd.ExecuteNonQuery();
                // Keeps the row timestamp the procedure returns. The new id is not used.
                _Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
            }
            return true;
        }


        #region IBarcodeScanAnother Members

        /// <summary>
        /// Example: choosing a product sets the difference to -1, and two more scans bring it to
        /// -3.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            DecrementStock();
        }

        #endregion
    }
}
