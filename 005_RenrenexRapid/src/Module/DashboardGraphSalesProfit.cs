/*
 * Represents one row of the sales-profit dashboard graph as a serializable object, built either
 * empty or from the current row of a NullableDataReader that is handed to the base constructor.
 * Its constructors are protected, so code in the assembly creates instances through the two
 * internal factory methods. SecurityInstance hands out one shared instance for rights checks.
 */
using System;
using System.Data.SqlClient;

using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DashboardGraphSalesProfit:GenDashboardGraphSalesProfit
    {
        // This is for obtaining an object with authorization rights, 
        // but is neither intended nor guaranteed to provide valid business object data
        protected static DashboardGraphSalesProfit securityInstance;
        public static DashboardGraphSalesProfit SecurityInstance
        {
            get
            {
                // The instance is created on the first read and then reused by every later read,
                // for the whole type.
                if (securityInstance == null)
                {
                    securityInstance = new DashboardGraphSalesProfit();
                }
                return securityInstance;
            }
        }

        #region Factory Methods

        internal static DashboardGraphSalesProfit NewDashboardGraphSalesProfit()
        {
            return new DashboardGraphSalesProfit();
        }

        internal static DashboardGraphSalesProfit GetDashboardGraphSalesProfit(NullableDataReader dr)
        {
            return new DashboardGraphSalesProfit(dr);
        }


        protected DashboardGraphSalesProfit()
        {
        }

        protected DashboardGraphSalesProfit(NullableDataReader dr) : base(dr)
        {
        }
        #endregion
    }
}
