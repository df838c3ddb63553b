/*
 * Printable sales-order pack line that adds one string combining the quantity with its unit of
 * measure. Its default foreign currency is CurrencyId on the object two parent levels up.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderPackLine : GenPrintSalesOrderPackLine
    {
        #region constructors
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }
        public PrintSalesOrderPackLine(SalesOrderPackLine o) :base(o){}

        public PrintSalesOrderPackLine()
        {
            //default constructor
            //for printing
        }
        #endregion

        #region RO

        public string StrQuantityStruct
        {
            get
            {
                // Combines the quantity, its display value and its unit of measure in one struct
                // and returns that struct's ToString text.
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString();
            }
        }
        #endregion

    }
}
