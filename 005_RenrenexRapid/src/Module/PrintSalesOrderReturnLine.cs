/*
 * Printable sales-order return line that adds display strings for the tax code, the quantity with
 * its unit, and the discount. Its default foreign currency is CurrencyId on the object two parent
 * levels up, and that id is also passed when formatting the discount.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderReturnLine : GenPrintSalesOrderReturnLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }
        #region constructors
        public PrintSalesOrderReturnLine(SalesOrderReturnLine o) :base(o){}

        public PrintSalesOrderReturnLine()
        {
            //default constructor
            //for printing
        }
        #endregion

        #region RO

        public string StrItemTaxCodeName
        {
            // Looks up the tax code text by id in the ItemTaxCodeCacheListManager singleton.
            get { return ItemTaxCodeCacheListManager.Instance.GetItemTaxCodeCode(_ItemTaxCodeId); }
        }

        public string StrQuantityStruct
        {
            get
            {
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString(); ;
            }
        }

        public override string StrDiscount
        {
            get
            {
                // DiscountIsPercent decides whether Discount prints as a percentage or an amount,
                // formatted with the grandparent's currency id.
                return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent).ToString(GetDefaultForeignCurrencyId(), true);
            }
        }

        #endregion
    }
}
