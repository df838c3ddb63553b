/*
 * Printable sales-order ship line that only adds a constructor from SalesOrderShipLine and reads
 * its default foreign currency from CurrencyId two parent levels up.
 */
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintSalesOrderShipLine : GenPrintSalesOrderShipLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.CurrencyId;
        }
        #region constructors

        public PrintSalesOrderShipLine(SalesOrderShipLine o) : base(o) { }

        public PrintSalesOrderShipLine()
        {
            //default constructor
            //for printing
        }

        #endregion

    }
}
