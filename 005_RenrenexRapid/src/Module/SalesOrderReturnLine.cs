/*
 * Return lines record goods a customer sends back against a sales order, and they are priced like
 * sales lines. Choosing a product copies values from the first invoice line with that product, or
 * falls back to cached item data and pricing. Each setter that affects money calls UpdateSubTotal.
 * That method recomputes the rounded subtotal and both taxes, then has the order refresh its
 * return total. A validation rule keeps the returned quantity per product within the invoiced
 * quantity, and DoBeforeSave checks it again.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Validation = Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
	public class SalesOrderReturnLine : GenSalesOrderReturnLine, IBarcodeScanAnother, IBarcodeScanFirst
	{
        protected static new SalesOrderReturnLine securityInstance;
        /// <summary>
        /// A value of -1 marks the tax as not yet computed. The Tax1 and Tax2 getters then run
        /// UpdateSubTotal to fill it in.
        /// </summary>
        private decimal _Tax1 = -1;
        private decimal _Tax2 = -1;

        public new static SalesOrderReturnLine SecurityInstance
        {
            get {
                if (securityInstance == null)
                    securityInstance =  new SalesOrderReturnLine();
                return securityInstance;
            }
        }
        
		internal static SalesOrderReturnLine NewSalesOrderReturnLine()
		{
			return new SalesOrderReturnLine();
		}
		
		internal static SalesOrderReturnLine GetSalesOrderReturnLine(NullableDataReader dr)
		{
			return new SalesOrderReturnLine(dr);
		}

		protected SalesOrderReturnLine()
		{}
		
		protected SalesOrderReturnLine(NullableDataReader dr):base(dr)
		{}
        
        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        private void UpdateItemDefaults()
        {
            // The first invoice line with the same product wins. Assigning through base skips this
            // class's overrides, so the copied QuantityStruct does not rescale the copied unit
            // price. DiscountIsPercent goes through its override, which recomputes the subtotal
            // once all the copied values are in place.
            foreach (SalesOrderInvoiceLine invoiceLine in this.ParentSalesOrder().SalesOrderInvoiceLineList)
            {
                if(invoiceLine.ProdId == this.ProdId)
                {
                    Description = System.String.Copy(invoiceLine.Description);
                    base.QuantityStruct = invoiceLine.QuantityStruct;
                    base.ItemTaxCodeId = invoiceLine.ItemTaxCodeId;
                    base.UnitPrice = invoiceLine.UnitPrice;
                    base.Discount = invoiceLine.Discount;
                    DiscountIsPercent = invoiceLine.DiscountIsPercent;
                    return;
                }
            }
            UpdateItemDefaultsFromCache();
        }

        /// <summary>
        /// Does nothing if the product is not cached. The quantity is set to 1 before the price
        /// lookup because GetDefaultUnitPrice takes QuantityStruct. The tax code falls back to the
        /// global default when the cached code is 0 or less and a default exists. The customer
        /// discount applies only when the order has a customer.
        /// </summary>
        internal void UpdateItemDefaultsFromCache()
        {
            ItemCacheObject itemCache = ItemCacheListManager.Instance.GetObject(ProdId);
            if (itemCache == null)
                return;
            Description = System.String.Copy(itemCache.Description);
            QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
            base.ItemTaxCodeId = itemCache.ItemTaxCodeId <= 0 && GlobalDefaults.Instance.DefaultItemTaxCodeId != null ?
                GlobalDefaults.Instance.DefaultItemTaxCodeId.Value : itemCache.ItemTaxCodeId;

            UnitPrice = CmdGetItemPrice.GetDefaultUnitPrice(ProdId, this.ParentSalesOrder().PricingSchemeId, this.ParentSalesOrder().ExchangeRate, QuantityStruct, UnitPrice);
            
            SalesOrder salesOrder = this.ParentSalesOrder();
            if (salesOrder.Customer != null)
                Discount = salesOrder.Customer.Discount;
        }
        
        public void UpdateUnitPriceFromPricingSchemes(int? oldPricingSchemeId)
        {
            // Both the old and the current pricing scheme go to CmdGetItemPrice so it can adjust
            // the existing price. The UnitPrice setter then recomputes the subtotal.
            this.UnitPrice = CmdGetItemPrice.UpdateUnitPriceAfterPricingSchemeChange(ProdId, oldPricingSchemeId, this.ParentSalesOrder().PricingSchemeId, this.ParentSalesOrder().ExchangeRate, QuantityStruct, UnitPrice);
        }
        
        private SalesOrder ParentSalesOrder()
        {
            SalesOrderReturnLineList list = (SalesOrderReturnLineList)base.Parent;
            return list.ParentSalesOrder;
        }

        public decimal Tax1
        {
            get {
                if (_Tax1 == -1)
                    UpdateSubTotal();
                return _Tax1;
            }
        }

        public decimal Tax2
        {
            get {
                if (_Tax2 == -1)
                    UpdateSubTotal();
                return _Tax2;
            }
        }

        /// <summary>
        /// Uses QuantityDisplay when it is set, otherwise Quantity. Example: 2 units at 10 with a
        /// 10 percent discount give 2 * 10 * 0.9 = 18, and a fixed discount of 1 gives 2 * (10 - 1)
        /// = 18. With Tax1Rate 5, tax 1 is 0.9. Tax2Rate 8 gives 1.44, or (18 + 0.9) * 0.08 = 1.512
        /// when CalculateTax2OnTax1 is true. A tax is 0 if the code is unknown or not applicable,
        /// or if the order rate is null.
        /// </summary>
        public void UpdateSubTotal()
        {
            SalesOrder order = this.ParentSalesOrder();
            ItemTaxCodeCacheObject   taxCode = ItemTaxCodeCacheListManager.Instance.GetObject(this.ItemTaxCodeId);
            decimal tax1 = 0;
            if (taxCode != null && taxCode.Tax1Applicable && order.Tax1Rate != null)
                tax1 = order.Tax1Rate.Value / 100;
            decimal tax2 = 0;
            if (taxCode != null && taxCode.Tax2Applicable && order.Tax2Rate != null)
                tax2 = order.Tax2Rate.Value / 100;

            decimal subTotal;
            if (this.DiscountIsPercent)
                subTotal = (this.QuantityDisplay ?? this.Quantity) * UnitPrice * (1 - Discount / 100);
            else
                subTotal = (this.QuantityDisplay ?? this.Quantity) * (UnitPrice - Discount);

            // Only SubTotal is rounded; both taxes are taken from the unrounded amount.
            SubTotal = order.Round(subTotal);
            this._Tax1 = subTotal * tax1;
            if (order.CalculateTax2OnTax1 == true)
                _Tax2 = (subTotal + Tax1) * tax2;
            else
                _Tax2 = subTotal * tax2;

            // Runs last so the order's return total sees the new subtotal and taxes.
            order.UpdateReturnTotalWithLineAggregate();
        }

        /// <summary>
        /// This setter and those below store the value and then recompute the subtotal, so any edit
        /// keeps SubTotal and the taxes current.
        /// </summary>
        public override decimal Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                base.Quantity = value;
                UpdateSubTotal();
            }
        }

        public override decimal? QuantityDisplay
        {
            get
            {
                return base.QuantityDisplay;
            }
            set
            {
                base.QuantityDisplay = value;
                UpdateSubTotal();
            }
        }

        public override decimal UnitPrice
        {
            get
            {
                return base.UnitPrice;
            }
            set
            {
                base.UnitPrice = value;
                UpdateSubTotal();
            }
        }

        public override decimal Discount
        {
            get
            {
                return base.Discount;
            }
            set
            {
                base.Discount = value;
                UpdateSubTotal();
            }
        }

        public override bool DiscountIsPercent
        {
            get
            {
                return base.DiscountIsPercent;
            }
            set
            {
                base.DiscountIsPercent = value;
                UpdateSubTotal();
            }
        }

        public override PercentOrFixedAmountStruct DiscountStruct
        {
            get
            {
                return base.DiscountStruct;
            }
            set
            {
                base.DiscountStruct = value;
                UpdateSubTotal();
            }
        }

        public override int ItemTaxCodeId
        {
            get
            {
                return base.ItemTaxCodeId;
            }
            set
            {
                base.ItemTaxCodeId = value;
                UpdateSubTotal();
            }
        }

        protected override void DoAddCustomBusinessRules()
        {
            // Registered under the name ReturnedQuantity. DoBeforeSave runs all rules, so it
            // includes this one.
            base.ValidationRules.AddRule(
                new Validation.RuleHandler(CheckReturnedQuantity),
                new Validation.RuleArgs("ReturnedQuantity"));
        }

        /// <summary>
        /// Adds up every return line of the product, this one included, and compares the sum with
        /// the invoiced quantity. Example: invoiced 4 with returns of 3 and 2 fails, because 5 &gt;
        /// 4. A detached line, or a list with no order, passes.
        /// </summary>
        public static bool CheckReturnedQuantity(object target, Validation.RuleArgs e)
        {
            SalesOrderReturnLine line = (SalesOrderReturnLine)target;
            int prodId = line.ProdId;
            
            if (line.Parent == null || ((SalesOrderReturnLineList) line.Parent).ParentSalesOrder == null)
                return true;

            // Business Check
            decimal returnedQty = 0;
            SalesOrderReturnLineList list = (SalesOrderReturnLineList)line.Parent;
            foreach (SalesOrderReturnLine itemLine in list)
            {
                if (itemLine.ProdId == prodId)
                    returnedQty += itemLine.Quantity;
            }
            SalesOrder so = list.ParentSalesOrder;
            decimal orderedQty = 0;
            foreach (SalesOrderInvoiceLine itemLine in so.SalesOrderInvoiceLineList)
            {
                if (itemLine.ProdId == prodId)
                    orderedQty += itemLine.Quantity;
            }

            if (returnedQty > orderedQty)
            {
                e.Description = "Returning quantity is more than invoiced quantity";
                return false;
            }

            return true;
        }

        public override QuantityUomStruct QuantityStruct
        {
            get
            {
                return base.QuantityStruct;
            }
            set
            {
                // The factor is worked out from the new and old quantity structs before the old
                // one is replaced. When it is not null, the unit price is scaled and rounded, so a
                // factor of 12 turns 2.50 into 30.00. The UnitPrice setter then recomputes the
                // subtotal.
                double? updateFactor = QuantityUomStruct.UpdateUnitPriceFactor(value, this.QuantityStruct, this.ProdId);
                base.QuantityStruct = value;
                if (updateFactor != null)
                    UnitPrice = Decimal.Round(UnitPrice * (decimal) updateFactor.Value, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
            }
        }
        
        // IBarcodeScanLine

        public void BarcodeScanAnother(object sender, System.EventArgs e)
        {
            // Each further scan replaces the quantity with the result of IncrementUom for this
            // product.
            this.QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }

        public void BarcodeScanFirst()
        {
            // The first scan sets the quantity to 1 in the unit from CreateSoUom.
            this.QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
        }

        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            // Rules run again before saving because CheckReturnedQuantity depends on sibling and
            // invoice lines.
            base.ValidationRules.CheckRules();
        }
    }
}
