/*
 * Printable copy of a sales-order invoice line that adds display strings for the tax code, the
 * quantity with its unit of measure, and the discount. Amounts use the currency of the object two
 * parent levels up. CopyFromPrintSalesOrderLine fills an invoice line straight from an already
 * built PrintSalesOrderLine instead of from the business object.
 */
using System;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderInvoiceLine : GenPrintSalesOrderInvoiceLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            // The currency is read from two levels up, so the line must sit in a list whose parent
            // carries CurrencyId.
            return Parent.Parent.CurrencyId;
        }

        public PrintSalesOrderInvoiceLine(SalesOrderInvoiceLine o) :base(o){}

        /// <summary>
        /// Writes straight into the backing fields rather than through the properties. The quantity
        /// display value comes through GetQuantityDisplay, which returns the source line's raw
        /// field.
        /// </summary>
        public void CopyFromPrintSalesOrderLine(PrintSalesOrderLine o)
        {
            this._Timestamp = o.Timestamp;
            this._LineNum = o.LineNum;
            this._Version = o.Version;
            this._SalesOrderId = o.SalesOrderId;
            this._Description = o.Description;
            this._Quantity = o.Quantity;
            this._UnitPrice = o.UnitPrice;
            this._Discount = o.Discount;
            this._SubTotal = o.SubTotal;
            this._ItemTaxCodeId = o.ItemTaxCodeId;
            this._QuantityUom = o.QuantityUom;
            this._QuantityDisplay = o.GetQuantityDisplay();
            this._DiscountIsPercent = o.DiscountIsPercent;
            this._ProdId = o.ProdId;
        }
	
        #region constructors

        public PrintSalesOrderInvoiceLine()
        {
            //default constructor
            //for printing
        }

        #endregion

        #region RO

        public string StrItemTaxCodeName
        {
            // Looks up the tax code text by id in the ItemTaxCodeCacheListManager singleton on
            // every read.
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

        public override string StrDiscount
        {
            get
            {
                // DiscountIsPercent decides whether Discount is treated as a percentage or a fixed
                // amount. The document currency id is passed to the struct's formatting along with
                // it.
                return new PercentOrFixedAmountStruct(Discount, DiscountIsPercent).ToString(GetDefaultForeignCurrencyId(), true);
            }
        }

        #endregion
    }
}
