/*
 * Represents a line that takes a purchase order's returned goods out of stock. Setting the product
 * fills in its description, a default location and a default quantity: what has been returned but
 * is not yet taken by other unstock lines. UnstockNow marks the line done and prices it at the
 * average cost of the order's receive lines for the product. Validation keeps the total unstocked
 * per product at or below the total returned. These lookups reach the order through the parent
 * PurchaseOrderUnstockLineList.
 */
using System;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// PurchaseOrderUnstockLine
    /// </summary>
    [System.Serializable()]
    public class PurchaseOrderUnstockLine : GenPurchaseOrderUnstockLine, Rapid.Base.IBarcodeScanAnother, Rapid.Base.IBarcodeScanFirst {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static PurchaseOrderUnstockLine securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static PurchaseOrderUnstockLine SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new PurchaseOrderUnstockLine();
                }
                return securityInstance;
            }
        }

        internal static PurchaseOrderUnstockLine NewPurchaseOrderUnstockLine() {
            return new PurchaseOrderUnstockLine();
        }

        internal static PurchaseOrderUnstockLine GetPurchaseOrderUnstockLine(Base.NullableDataReader dr) {
            return new PurchaseOrderUnstockLine(dr);
        }

        protected PurchaseOrderUnstockLine()
            : base() {
        }

        protected PurchaseOrderUnstockLine(Base.NullableDataReader dr)
            : base(dr) {
        }

        internal override void DoCustomCloneFrom(PurchaseOrderUnstockLine source) {
            // A copy starts as not unstocked and with no inventory log detail, so cloning a line
            // does not carry over its completed state.
            this._IsUnstocked = false;
            this._InventoryLogDetailId = 0;
        }

        public override int ProdId {
            get {
                return base.ProdId;
            }
            set {
                base.ProdId = value;
                // Defaults are applied only when the product is found in the item cache.
                UpdateItemDefaults();
            }
        }

        /// <summary>
        /// Combines LocationId and Sublocation; the getter builds a new value on each read, so
        /// changing the returned value does not change the line.
        /// </summary>
        public Renrenex.Rapid.Base.LocationStruct LocationStruct {
            get {
                return new Renrenex.Rapid.Base.LocationStruct(this.LocationId, this.Sublocation);
            }
            set {
                this.LocationId = value.LocationId;
                this.Sublocation = value.Sublocation;
            }
        }

        /// <summary>
        /// Refreshes only the description from the item cache, leaving quantity and location alone,
        /// and does nothing for a product that is not cached.
        /// </summary>
        public void UpdateItemDescription() {
            var item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null) {
                return;
            }
            Description = string.Copy(item.Description);
        }

        private void UpdateItemDefaults() {
            var item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null) {
                return;
            }
            Description = string.Copy(item.Description);
            SetDefaultQuantity();
            SetDefaultLocation();
        }

        private void SetDefaultQuantity() {
            // The default is the total returned for the product minus what other unstock lines
            // already take. With 8 returned and another unstock line of 3, this line defaults to
            // 5; the reference check leaves this line's own quantity out.
            var order = ParentPurchaseOrder();

            decimal qty = 0;
            foreach (PurchaseOrderReturnLine line in order.PurchaseOrderReturnLineList) {
                if (line.ProdId == ProdId) {
                    qty += line.Quantity;
                }
            }
            foreach (PurchaseOrderUnstockLine line in order.PurchaseOrderUnstockLineList) {
                if (line.ProdId == ProdId && this != line) {
                    qty -= line.Quantity;
                }
            }
            QuantityStruct = Rapid.Base.QuantityUomStruct.CreatePoUomFromStandard(this.ProdId, qty);
        }

        /// <summary>
        /// Casts Parent directly, so callers need the line to be in a PurchaseOrderUnstockLineList;
        /// OrderLocationId below instead tolerates a missing parent or order.
        /// </summary>
        private PurchaseOrder ParentPurchaseOrder() {
            var list = (PurchaseOrderUnstockLineList)Parent;
            return list.ParentPurchaseOrder;
        }

        private void SetDefaultLocation() {
            // The order's location is passed along so the default can depend on it; it is null
            // when the line is detached.
            this.LocationId = ItemCacheListManager.Instance.GetDefaultLocation(this.OrderLocationId(), this.ProdId);
            this.Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
        }

        private int? OrderLocationId() {
            var parent = Parent as PurchaseOrderUnstockLineList;
            if (parent == null) {
                return null;
            }
            if (parent.ParentPurchaseOrder == null) {
                return null;
            }
            return parent.ParentPurchaseOrder.LocationId;
        }

        public void UnstockNow() {
            // The flag is set first; the cost step can return early and leave TotalAverageCost
            // unchanged when nothing was received.
            IsUnstocked = true;
            RecordCostFromReceiveLines();
        }

        private void RecordCostFromReceiveLines() {
            Rapid.Base.QuantityCostStruct totalCost = new Rapid.Base.QuantityCostStruct();

            // Adds up cost and quantity over every receive line for this product; a receive line
            // with no cost counts as zero cost, but its quantity still counts.
            foreach (PurchaseOrderReceiveLine receiveLine in ParentPurchaseOrder().PurchaseOrderReceiveLineList) {
                if (receiveLine.ProdId == this.ProdId) {
                    totalCost.Cost = totalCost.Cost + (receiveLine.TotalAverageCost ?? 0);
                    totalCost.Quantity += receiveLine.Quantity;
                }
            }

            // With no received quantity there is no average to take, so the method stops before
            // dividing by zero.
            if (totalCost.Quantity == 0) {
                return;
            }

            // Prices this line at the average received unit cost. Receive lines of 4 units costing
            // 40 and 6 units costing 90 give 130 / 10 = 13 per unit, so unstocking 5 records 65.
            TotalAverageCost = Quantity * totalCost.Cost / totalCost.Quantity;
        }

        protected override void DoAddCustomBusinessRules() {
            ValidationRules.AddRule(CheckQuantity, new Csla.Validation.RuleArgs("Quantity"));
        }

        /// <summary>
        /// Sums every unstock line for this product, this line included, and compares the total
        /// with the order's return lines for the same product; unstocking 7 against 6 returned
        /// fails. A line outside a list attached to an order passes.
        /// </summary>
        public static bool CheckQuantity(object target, Csla.Validation.RuleArgs e) {
            var unstockLine = (PurchaseOrderUnstockLine)target;
            int prodId = unstockLine.ProdId;
            if (unstockLine.Parent == null || ((PurchaseOrderUnstockLineList)unstockLine.Parent).ParentPurchaseOrder == null) {
                return true;
            } 

            decimal quantityUnstocking = 0;
            var list = (PurchaseOrderUnstockLineList)unstockLine.Parent;
            foreach (PurchaseOrderUnstockLine lineDetails in list) {
                if (lineDetails.ProdId == prodId) {
                    quantityUnstocking += lineDetails.Quantity;
                }
            }

            decimal quantityReturned = 0;
            var returnList = list.ParentPurchaseOrder.PurchaseOrderReturnLineList;
            foreach (PurchaseOrderReturnLine returnLine in returnList) {
                if (returnLine.ProdId == prodId) {
                    quantityReturned += returnLine.Quantity;
                }
            }

            if (quantityUnstocking > quantityReturned) {
                e.Description = "Unstocking quantity is more than returned quantity";
                return false;
            }

            return true;
        }

        public void BarcodeScanAnother(object sender, EventArgs e) {
            this.QuantityStruct = this.QuantityStruct.IncrementUom(this.ProdId);
        }

        public void BarcodeScanFirst() {
            this.QuantityStruct = Rapid.Base.QuantityUomStruct.CreatePoUom(this.ProdId, 1);
        }

        /// <summary>
        /// Re-runs every rule before saving, because the quantity check reads sibling lines and
        /// return lines that may have changed since.
        /// </summary>
        internal override void DoBeforeSave() {
            base.DoBeforeSave();
            ValidationRules.CheckRules();
        }

    }

}
