/*
 * Represents one read-only row of the purchase order summary report, created only through the
 * internal factories, either empty or loaded from a data reader by the generated base. A lazily
 * created static instance serves authorisation checks. Two computed properties turn the stored
 * status and currency id into display text.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a read-only object.
    /// </summary>
    [Serializable()]
    public class ReportPOSummary : GenReportPOSummary
    {
        //----------------------------------------------------------------------

        #region Object Authorization
        #region Static property SecurityInstance
        protected static ReportPOSummary securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportPOSummary SecurityInstance
        {
            get
            {
                // Built on the first read with the protected empty constructor and shared
                // afterwards; it carries no row data.
                if (securityInstance == null)
                { securityInstance = new ReportPOSummary(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------    

        #region Factory Methods
        internal static ReportPOSummary NewReportPOSummary()
        {
            // Returns an empty row; no reader is used.
            return new ReportPOSummary();
        }


        internal static ReportPOSummary GetReportPOSummary(NullableDataReader dr)
        {
            // The protected constructor forwards the reader to the base, which loads the row.
            return new ReportPOSummary(dr);
        }

        protected ReportPOSummary()
        {
            // Prevent direct creation - must use factory methods
        }

        /// <summary>
        /// All column reading happens in the base constructor.
        /// </summary>
        protected ReportPOSummary(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        //---------------------------------------------------------------------

        #region Custom

        public string StrOrderStatus
        {
            // Converts the stored OrderStatus to its display label through the enum helper, on
            // every read.
            get { return EnumPurchaseOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }

        public string StrCurrencyCode
        {
            // Resolved from the shared currency cache by CurrencyId on every read, so it reflects
            // the cache's current contents.
            get { return CurrencyCacheListManager.Instance.GetCurrencyCode(this.CurrencyId); }
        }

        #endregion

    }
}
