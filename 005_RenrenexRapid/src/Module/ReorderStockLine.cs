/*
 * Represents one product on a reorder worksheet, with stock quantities, reorder point, reorder
 * quantity and vendor. Setting the product through the property loads those figures from the item
 * cache and a stored-procedure lookup, while SetItemWithoutFiringDefaults sets the product alone.
 * A property-changed handler keeps bindings to the derived available quantity current, and a rule
 * forbids two lines with the same product.
 */
using System;

namespace Renrenex.Rapid.Module {
    
    /// <summary>
	/// ReorderStockLine
	/// </summary>
	[System.Serializable()]
	public class ReorderStockLine : GenReorderStockLine, Renrenex.Rapid.Base.IBarcodeScanAnother {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static ReorderStockLine securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static ReorderStockLine SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReorderStockLine();
                }
                return securityInstance;
            }
        }

        internal static ReorderStockLine NewReorderStockLine() {
            return new ReorderStockLine();
        }

        internal static ReorderStockLine GetReorderStockLine(Renrenex.Rapid.Base.NullableDataReader dr) {
            return new ReorderStockLine(dr);
        }

        protected ReorderStockLine()
            : base() {
        }

        protected ReorderStockLine(Renrenex.Rapid.Base.NullableDataReader dr)
            : base(dr) {
        }

        /// <summary>
        /// Clients bound to QuantityAvailablePlusOrder are told to refresh when any source quantity
        /// changes.
        /// </summary>
        protected override System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
            // The derived property has no setter, so a change is raised for it whenever one of the
            // three quantities it is computed from changes.
            return (object sender, System.ComponentModel.PropertyChangedEventArgs e) => {
                if (e.PropertyName == "QuantityOnHand" || e.PropertyName == "QuantityOnOrder" || e.PropertyName == "QuantityReserved") {
                    base.PropertyHasChanged("QuantityAvailablePlusOrder");
                }
            };
        }

        public override int ProdId {
            get {
                return base.ProdId;
            }
            set {
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        /// <summary>
        /// Bypasses the override, so no cache or stored-procedure lookup runs and no other field is
        /// overwritten.
        /// </summary>
        public void SetItemWithoutFiringDefaults(int id) {
            base.ProdId = id;
        }

        public decimal QuantityAvailablePlusOrder {
            get {
                // On hand minus reserved plus on order: 20 on hand, 5 reserved and 10 on order
                // give 25.
                return QuantityOnHand - QuantityReserved + QuantityOnOrder;
            }
        }

        private void UpdateItemDefaults() {
            var item = ItemCacheListManager.Instance.GetObject(ProdId);
            // A product missing from the item cache leaves the line unchanged, so the stored
            // procedure runs only for cached products.
            if (item == null) {
                return;
            }
            Description = string.Copy(item.Description);
            var result = CmdItemReorderQuantity.GetFromStoredProcedure(ProdId);
            // Missing quantities become zero and a missing reorder quantity becomes one; the
            // vendor is replaced only when the lookup returns one.
            QuantityOnHand = result.QuantityOnHand ?? 0;
            QuantityOnOrder = result.QuantityOnOrder ?? 0;
            QuantityReserved = result.QuantityReserved ?? 0;
            ReorderPoint = result.ReorderPoint;
            ReorderQuantity = result.ReorderQuantity ?? 1;
            if (result.VendorId != null) {
                VendorId = result.VendorId.Value;
            }
        }

        protected override void DoAddCustomBusinessRules() {
            // Attached to ProdId; the custom rule is registered before the base class adds its own
            // rules.
            ValidationRules.AddRule(ValidationNoDuplicateLineItems, "ProdId");
            base.DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Products of zero or less are blank lines and never conflict. The comparison is by
        /// reference, so this line skips itself, and any other line with the same product makes the
        /// rule fail.
        /// </summary>
        public static bool ValidationNoDuplicateLineItems(object target, Csla.Validation.RuleArgs e) {
            var parentLine = (ReorderStockLine)target;
            var lineItems = (ReorderStockLineList)parentLine.Parent;

            var prodId = parentLine.ProdId;

            if (prodId <= 0) {
                return true;
            }

            foreach (var line in lineItems) {
                if (line != parentLine && prodId == line.ProdId) {
                    e.Description = "Cannot have duplicate line items with the same item";
                    return false;
                }
            }

            return true;
        }

        public void BarcodeScanAnother(object sender, EventArgs e) {
            // Each further scan raises the reorder quantity by one.
            this.ReorderQuantity++;
        }

    }

}
