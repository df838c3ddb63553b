/*
 * Wraps one purchase-order line for printing and adds formatted strings for its tax code, discount
 * and quantity, all in the parent order's currency.
 */
using Csla;
using Csla.Data;
using Csla.Validation;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintPurchaseOrderLine : GenPrintPurchaseOrderLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            // Two levels up from the line is the printed order, so the line's money uses that
            // order's currency.
            return this.Parent.Parent.CurrencyId;
        }

        public PrintPurchaseOrderLine(PurchaseOrderLine o) : base(o)
        {
        }

        public PrintPurchaseOrderLine()
        {
        }

        public string StrItemTaxCodeName
        {
          get
          {
              return ItemTaxCodeCacheListManager.Instance.GetItemTaxCodeCode(this._ItemTaxCodeId);
          }
        }

        public decimal? GetQuantityDisplay()
        {
            return this._QuantityDisplay;
        }

        public override string StrDiscount
        {
            get
            {
                // Shows the discount as a percent or an amount depending on DiscountIsPercent, in
                // the order's currency.
                return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent).ToString(GetDefaultForeignCurrencyId(), true);
            }
        }
        
        public string StrQuantityStruct
        {
        	get
        	{
        		// Combines Quantity, QuantityDisplay and QuantityUom into the Quantity column
        		// text.
        		return new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom).ToString();
        	}
        }
    }
}
