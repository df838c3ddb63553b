/*
 * Represents one row of the vendor-payments-due dashboard graph. The reader constructor passes the
 * reader to the base class, which assigns a new negative id, marks the object as a child, reads
 * the GroupNo and Total columns, marks it old and checks rules. The parameterless constructor
 * gives an empty object. SecurityInstance shares one instance for authorization checks.
 */
using System;
using System.Data.SqlClient;

using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class DashboardGraphVendorPaymentsDue:GenDashboardGraphVendorPaymentsDue
    {
        // This is for obtaining an object with authorization rights, 
        // but is neither intended nor guaranteed to provide valid business object data
        protected static DashboardGraphVendorPaymentsDue securityInstance;
        public static DashboardGraphVendorPaymentsDue SecurityInstance
        {
            get
            {
                // Built on the first read and reused by all later reads.
                if (securityInstance == null)
                {
                    securityInstance = new DashboardGraphVendorPaymentsDue();
                }
                return securityInstance;
            }
        }

        #region Factory Methods

        internal static DashboardGraphVendorPaymentsDue NewDashboardGraphVendorPaymentsDue()
        {
            return new DashboardGraphVendorPaymentsDue();
        }

        internal static DashboardGraphVendorPaymentsDue GetDashboardGraphVendorPaymentsDue(NullableDataReader dr)
        {
            return new DashboardGraphVendorPaymentsDue(dr);
        }


        protected DashboardGraphVendorPaymentsDue()
        {
        }

        protected DashboardGraphVendorPaymentsDue(NullableDataReader dr) : base(dr)
        {
        }
        #endregion
    }
}
