/*
 * Represents one line of a stock transfer: a product, a source and destination location and
 * sublocation, and a quantity. Setting the product fills both ends with that product's default
 * location. New lines start at quantity 1, and each barcode rescan adds one. When the transfer is
 * posted, CreateInventoryDetail writes a detail row moving the quantity from source to destination
 * unless nothing would move.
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
    public class StockTransferLine : GenStockTransferLine, IBarcodeScanAnother
    {
        #region Static variables

        /// <summary>
        /// Shared instance kept for authorization queries, created on first access.
        /// </summary>
        protected static StockTransferLine securityInstance;

        #endregion

        #region Static properties
        public static StockTransferLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new StockTransferLine();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods

        internal static StockTransferLine NewStockTransferLine()
        {
            return new StockTransferLine();
        }

        internal static StockTransferLine GetStockTransferLine(NullableDataReader dr)
        {
            return new StockTransferLine(dr);
        }

        #endregion

        #region Constructors


        protected StockTransferLine() { }

        protected StockTransferLine(NullableDataReader dr) : base(dr) { }

        #endregion

        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                // Only a real product change resets the locations, so reassigning the same product
                // keeps any edited ends.
                if (base.ProdId != value)
                {
                    base.ProdId = value;
                    UpdateItemDefaults();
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
                // Both ends get the same default, so a fresh line writes nothing until the source
                // or destination is changed, as CreateInventoryDetail shows.
                this.FromLocationId = ItemCacheListManager.Instance.GetDefaultLocation(null, ProdId);
                this.FromSublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
                this.ToLocationId = ItemCacheListManager.Instance.GetDefaultLocation(null, ProdId);
                this.ToSublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
            }

        #endregion

        public override void DoSetDefaultValues()
        {
            // Each new line starts by moving one unit.
            this.Quantity = 1;
        }

        protected override void DoAddCustomBusinessRules()
        {
            // Both ends of the transfer must carry a location for the line to be valid.
            ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("FromLocationId"));
            ValidationRules.AddRule(CommonValidationRules.LocationRequired, new RuleArgs("ToLocationId"));
        }

        internal bool CreateInventoryDetail(SqlConnection cn, int InventoryBatchLogId, Boolean AllowNegativeInventory)
        {
            // Example: a move from location 3, sublocation "A", to location 3, sublocation "A",
            // writes no row and returns false.
            if (FromLocationId == ToLocationId && FromSublocation == ToSublocation)
            {
                return false;
            }
            // A zero quantity also writes nothing.
            if ( _Quantity == 0 ) {
              return false;
            }

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_BASE_Inventory_CreateInventoryDetail";
         
                cmd.Parameters.AddWithValue("InventoryLogBatchId", InventoryBatchLogId);
                cmd.Parameters.AddWithValue("ProdId", _ProdId);
                cmd.Parameters.AddWithValue("FromLocationId", _FromLocationId);
                cmd.Parameters.AddWithValue("FromSublocation", _FromSublocation);
                cmd.Parameters.AddWithValue("ToLocationId", _ToLocationId);
                cmd.Parameters.AddWithValue("ToSublocation", _ToSublocation);
                // The quantity is sent as stored. No timestamp check is requested, unlike
                // adjustment lines.
                cmd.Parameters.AddWithValue("Quantity", _Quantity);
                cmd.Parameters.AddWithValue("CreatedUserId", CurrentSession.LoggedInUserId);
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

        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Example: a new line at 1 becomes 2 after one rescan of the same barcode.
            this.Quantity++;
        }

        #endregion
    }
}
