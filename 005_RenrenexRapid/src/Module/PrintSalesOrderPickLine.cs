/*
 * Printable sales-order pick line that adds a location name and a quantity-with-unit string. The
 * location name is looked up by id in the shared location cache. The currency is taken from
 * CurrencyId two parent levels up.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderPickLine : GenPrintSalesOrderPickLine
    {
        #region constructors
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }
        public PrintSalesOrderPickLine(SalesOrderPickLine o) :base(o){}

        public PrintSalesOrderPickLine()
        {
            //default constructor
            //for printing
        }
        #endregion

        public string StrLocationName
        {
            // Resolved on every read from LocationCacheListManager using the stored _LocationId.
            get { return LocationCacheListManager.Instance.GetLocationName(_LocationId); }
        }
        #region RO

        public string StrQuantityStruct
        {
            get
            {
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString();
            }
        }
        #endregion
    }
}
