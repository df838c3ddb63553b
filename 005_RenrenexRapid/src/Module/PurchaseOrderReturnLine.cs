/*
 * Represents one line returned to the vendor on a purchase order. When the product changes, the
 * line fills its description, quantity, tax code and price from the order's ordered lines, its
 * received lines or the item cache. Every setter for quantity, price, discount or tax code reruns
 * UpdateSubTotal, which recomputes the rounded subtotal and both taxes and then has the order
 * refresh its return total. These paths reach the order through Parent cast to
 * PurchaseOrderReturnLineList and its ParentPurchaseOrder, so they expect the line to sit in such
 * a list attached to an order. A validation rule keeps the total returned per product at or below
 * the total received.
 */
using System;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// PurchaseOrderReturnLine
	/// </summary>
	[System.Serializable()]
	public class PurchaseOrderReturnLine : GenPurchaseOrderReturnLine, Renrenex.Rapid.Base.IBarcodeScanAnother, Renrenex.Rapid.Base.IBarcodeScanFirst {

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        protected static PurchaseOrderReturnLine securityInstance;

        /// <summary>
        /// Used for security checking only. Do no use otherwise.
        /// </summary>
        public static PurchaseOrderReturnLine SecurityInstance {
            // Builds the instance on first read and returns that same instance on every later
            // read.
            get {
                if (securityInstance == null) {
                    securityInstance = new PurchaseOrderReturnLine();
                }
                return securityInstance;
            }
        }

        internal static PurchaseOrderReturnLine NewPurchaseOrderReturnLine() {
            return new PurchaseOrderReturnLine();
        }

        internal static PurchaseOrderReturnLine GetPurchaseOrderReturnLine(Base.NullableDataReader dr) {
            return new PurchaseOrderReturnLine(dr);
        }

        protected PurchaseOrderReturnLine() 
            : base() {
        }

        protected PurchaseOrderReturnLine(Base.NullableDataReader dr)
            : base(dr) {
        }

        public override int ProdId {
            get {
                return base.ProdId;
            }
            set {
                // Assigning a product pulls in description, quantity, tax code and price from the
                // order, so code that must keep values it has already loaded uses
                // SetProdIdWithoutSettingDefaults instead.
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        /// <summary>
        /// Writes the base property directly, bypassing the override, so no defaults are looked up
        /// and the existing description, quantity and price stay as they are.
        /// </summary>
        internal void SetProdIdWithoutSettingDefaults(int prodId) {
            base.ProdId = prodId;
        }

        public void UpdateItemDefaultsFromCache() {
            var item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null) {
                return;
            }
            Description = string.Copy(item.Description);
            // Resets the quantity to one unit of the product's purchase-order unit of measure;
            // assigning base.QuantityStruct skips the override, so the unit price is not rescaled
            // here.
            base.QuantityStruct = Renrenex.Rapid.Base.QuantityUomStruct.CreatePoUom(ProdId, 1);


            int taxCodeId = item.ItemTaxCodeId;
            // An item with no tax code (zero or less) takes the global default if one is
            // configured; otherwise the item's value is kept.
            if (taxCodeId <= 0 && GlobalDefaults.Instance.DefaultItemTaxCodeId != null) {
                taxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId.Value;
            }
            base.ItemTaxCodeId = taxCodeId;

            // The tax code above was set through the base setter, so nothing was recomputed yet;
            // the UnitPrice assignment inside this call triggers the subtotal and tax update.
            UpdateUnitPriceFromItemDefault();
        }

        public void UpdateUnitPriceFromItemDefault() {
            // Needs the line to be in a PurchaseOrderReturnLineList with ParentPurchaseOrder set.
            // Assigning UnitPrice through the override recomputes the subtotal and taxes.
            var order = ((PurchaseOrderReturnLineList)Parent).ParentPurchaseOrder;
            UnitPrice = order.GetDefaultPoUomPrice(ProdId, this.QuantityStruct);
        }

        /// <summary>
        /// Looks for the same product first among the order's ordered lines, then among its
        /// received lines, and falls back to the item cache only if neither has it; the first match
        /// wins and ends the search.
        /// </summary>
        private void UpdateItemDefaults() {
            var list = (PurchaseOrderReturnLineList)this.Parent;
            var order = list.ParentPurchaseOrder;

            foreach (PurchaseOrderLine line in order.PurchaseOrderLineList) {
                if (line.ProdId == ProdId) {
                    Description = string.Copy(line.Description);
                    // An ordered line supplies quantity, tax code, vendor code and price, so the
                    // return starts as a copy of what was ordered; base setters avoid rescaling
                    // the price, and the final UnitPrice assignment recomputes the totals.
                    base.QuantityStruct = line.QuantityStruct;
                    base.ItemTaxCodeId = line.ItemTaxCodeId;
                    VendorItemCode = line.VendorItemCode;
                    UnitPrice = line.UnitPrice;
                    return;
                }
            }
            // A received line supplies only description, quantity and vendor code; the tax code
            // and unit price keep their current values.
            foreach (PurchaseOrderReceiveLine line in order.PurchaseOrderReceiveLineList) {
                if (line.ProdId == ProdId) {
                    Description = string.Copy(line.Description);
                    base.QuantityStruct = line.QuantityStruct;
                    VendorItemCode = line.VendorItemCode;
                    return;
                }
            }

            UpdateItemDefaultsFromCache();
        }

        /// <summary>
        /// These bits make Decimal.MinValue, which Tax1 and Tax2 treat as "not yet computed";
        /// reading either property before any update runs UpdateSubTotal to fill both.
        /// </summary>
        private decimal _Tax1 = new decimal(-1, -1, -1, true, 0);
        public decimal Tax1 {
            get {
                if (_Tax1 == Decimal.MinValue) {
                    UpdateSubTotal();
                }
                return _Tax1;
            }
        }

        private decimal _Tax2 = new decimal(-1, -1, -1, true, 0);
        public decimal Tax2 {
            get {
                if (_Tax2 == Decimal.MinValue) {
                    UpdateSubTotal();
                }
                return _Tax2;
            }
        }

        public void UpdateSubTotal() {
            var list = (PurchaseOrderReturnLineList)this.Parent;
            var order = list.ParentPurchaseOrder;
            var taxCode = ItemTaxCodeCacheListManager.Instance.GetObject(this.ItemTaxCodeId);

            // Order rates are percentages and are turned into fractions here; a missing tax code,
            // a code that does not apply to a tax, or a missing order rate leaves that tax at
            // zero.
            decimal tax1Percent = 0;
            if (taxCode != null && taxCode.Tax1Applicable) {
                if (order.Tax1Rate != null) {
                    tax1Percent = order.Tax1Rate.Value / 100;
                }
            }

            decimal tax2Percent = 0;
            if (taxCode != null && taxCode.Tax2Applicable) {
                if (order.Tax2Rate != null) {
                    tax2Percent = order.Tax2Rate.Value / 100;
                }
            }

            decimal subTotal = 0;
            // QuantityDisplay is used when it has a value, otherwise Quantity. With quantity 4,
            // unit price 10 and discount 5, a percent discount gives 4 × 10 × 0.95 = 38 and a
            // fixed discount gives 4 × (10 − 5) = 20.
            if (DiscountIsPercent) {
                subTotal = (QuantityDisplay ?? this.Quantity) * UnitPrice * (1 - (this.Discount / 100));
            } else {
                subTotal = (QuantityDisplay ?? this.Quantity) * (UnitPrice - this.Discount);
            }
            // Only SubTotal is rounded through the order; the taxes below are computed from the
            // unrounded value.
            SubTotal = order.Round(subTotal);

            _Tax1 = subTotal * tax1Percent;
            // When tax 2 compounds on tax 1, it reads the _Tax1 just assigned, so the Tax1 getter
            // does not recompute. With subtotal 100, tax 1 at 5% and tax 2 at 7%, compounding
            // gives (100 + 5) × 0.07 = 7.35; otherwise the result is 7.
            if (order.CalculateTax2OnTax1) {
                _Tax2 = (subTotal + this.Tax1) * tax2Percent;
            } else {
                _Tax2 = subTotal * tax2Percent;
            }

            // Runs after every line change, so the order's return total always reflects the new
            // values.
            order.UpdateReturnTotalWithLineAggregate();
        }

        public override decimal Quantity {
            get {
                return base.Quantity;
            }
            set {
                base.Quantity = value;
                UpdateSubTotal();
            }
        }

        public override decimal UnitPrice {
            get {
                return base.UnitPrice;
            }
            set {
                base.UnitPrice = value;
                UpdateSubTotal();
            }
        }

        public override decimal Discount {
            get {
                return base.Discount;
            }
            set {
                base.Discount = value;
                UpdateSubTotal();
            }
        }

        public override bool DiscountIsPercent {
            get {
                return base.DiscountIsPercent;
            }
            set {
                base.DiscountIsPercent = value;
                UpdateSubTotal();
            }
        }

        public override Base.PercentOrFixedAmountStruct DiscountStruct {
            get {
                return base.DiscountStruct;
            }
            set {
                base.DiscountStruct = value;
                UpdateSubTotal();
            }
        }

        public override int ItemTaxCodeId {
            get {
                return base.ItemTaxCodeId;
            }
            set {
                base.ItemTaxCodeId = value;
                UpdateSubTotal();
            }
        }

        protected override void DoAddCustomBusinessRules() {
            // The rule is registered under the ReturnedQuantity property name, so its broken-rule
            // message is reported under that name.
            ValidationRules.AddRule(CheckReturnedQuantity, new Csla.Validation.RuleArgs("ReturnedQuantity"));
        }

        public override Base.QuantityUomStruct QuantityStruct {
            get {
                return base.QuantityStruct;
            }
            set {
                // The factor compares the new value with the current one, so it must be taken
                // before the base assignment overwrites the current value. When the unit changes,
                // the price is multiplied by the factor and rounded to the unit-price decimals,
                // and that assignment recomputes the subtotal. A null factor leaves the price
                // alone.
                var factor = Base.QuantityUomStruct.UpdateUnitPriceFactor(value, this.QuantityStruct, this.ProdId);
                base.QuantityStruct = value;
                if (factor != null) {
                    UnitPrice = Decimal.Round(UnitPrice * (decimal)factor.Value, Base.Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
                }
            }
        }

        /// <summary>
        /// Sums the quantities of every return line for this product, this line included, and
        /// compares the total with the sum over the order's receive lines. With 10 received and
        /// return lines of 6 and 5, the total of 11 exceeds 10 and the rule fails. A line not yet
        /// in a list attached to an order always passes.
        /// </summary>
        public static bool CheckReturnedQuantity(object target, Csla.Validation.RuleArgs e) {
            var line = (PurchaseOrderReturnLine)target;
            int prodId = line.ProdId;
            if (line.Parent == null || ((PurchaseOrderReturnLineList)line.Parent).ParentPurchaseOrder == null) {
                return true;
            } 

            decimal quantityReturning = 0;
            var list = (PurchaseOrderReturnLineList)line.Parent;
            foreach (PurchaseOrderReturnLine lineDetails in list) {
                if (lineDetails.ProdId == prodId) {
                    quantityReturning += lineDetails.Quantity;
                }
            }

            decimal quantityReceived = 0;
            var receiveList = list.ParentPurchaseOrder.PurchaseOrderReceiveLineList;
            foreach (PurchaseOrderReceiveLine receiveLine in receiveList) {
                if (receiveLine.ProdId == prodId) {
                    quantityReceived += receiveLine.Quantity;
                }
            }

            if (quantityReturning > quantityReceived) {
                e.Description = "Returning quantity is more than received quantity";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each further scan of the same product steps the quantity up through IncrementUom; the
        /// QuantityStruct override then rescales the price if the unit changed.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e) {
            this.QuantityStruct = this.QuantityStruct.IncrementUom(this.ProdId);
        }

        public void BarcodeScanFirst() {
            this.QuantityStruct = Rapid.Base.QuantityUomStruct.CreatePoUom(this.ProdId, 1);
        }

        /// <summary>
        /// Rechecks every rule just before saving, because the quantity rule depends on sibling
        /// lines and receive lines that may have changed since this line was last validated.
        /// </summary>
        internal override void DoBeforeSave() {
            base.DoBeforeSave();
            ValidationRules.CheckRules();
        }

    }

}
