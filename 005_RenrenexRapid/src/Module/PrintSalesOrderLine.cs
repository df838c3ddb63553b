/*
 * Printable sales-order line that adds formatted strings for the tax code, the quantity with its
 * unit, and the discount, using CurrencyId from two parent levels up. GetQuantityDisplay exposes
 * the raw quantity display field so that PrintSalesOrderInvoiceLine.CopyFromPrintSalesOrderLine
 * can copy it.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderLine: GenPrintSalesOrderLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }

        public PrintSalesOrderLine(SalesOrderLine o) :base(o){}

        #region constructors

        public PrintSalesOrderLine()
        {
            //default constructor
            //for printing
        }

        #endregion

        #region RO

        public string StrItemTaxCodeName
        {
            get { return ItemTaxCodeCacheListManager.Instance.GetItemTaxCodeCode(_ItemTaxCodeId); }
        }

        public string StrQuantityStruct
        {
            get
            {
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString();
            }
        }

        /// <summary>
        /// Internal, so only code in the same assembly reads the raw _QuantityDisplay, as the
        /// invoice-line copy does.
        /// </summary>
        internal decimal? GetQuantityDisplay()
        {
            return _QuantityDisplay;
        }

        public override string StrDiscount
        {
            get
            {
                // Formats Discount as a percentage or an amount according to DiscountIsPercent,
                // passing the grandparent's currency id.
                return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent).ToString(GetDefaultForeignCurrencyId(), true);
            }
        }
        #endregion
    }
}
