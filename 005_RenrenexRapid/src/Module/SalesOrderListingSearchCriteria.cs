/*
 * Exposes the generated sales order listing criteria through a public parameterless constructor.
 */
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    // ReSharper disable once UnusedMember.Global
    public class SalesOrderListingSearchCriteria : GenSalesOrderListingSearchCriteria
    {
        public SalesOrderListingSearchCriteria() {}
    }
}
