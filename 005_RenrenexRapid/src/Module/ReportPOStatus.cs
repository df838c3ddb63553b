/*
 * Represents one read-only row of the purchase order status report, created only by the internal
 * factories, either empty or loaded from a data reader by the generated base. A lazily created
 * static instance serves authorisation checks. Three computed properties turn stored fields into
 * display text: the combined item name, the order status label and the currency code.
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
    public class ReportPOStatus : GenReportPOStatus
    {
        #region Object Authorization
        #region Static property SecurityInstance
        protected static ReportPOStatus securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportPOStatus SecurityInstance
        {
            get
            {
                // Built on the first read with the protected empty constructor and reused
                // process-wide; it holds no row data.
                if (securityInstance == null)
                { securityInstance = new ReportPOStatus(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------

        #region Factory Methods
        internal static ReportPOStatus NewReportPOStatus()
        {
            // Returns an empty row; no reader is read.
            return new ReportPOStatus();
        }


        internal static ReportPOStatus GetReportPOStatus(NullableDataReader dr)
        {
            // The reader is passed to the protected constructor, whose base loads the row.
            return new ReportPOStatus(dr);
        }

        protected ReportPOStatus()
        {
            // Prevent direct creation - must use factory methods
        }

        /// <summary>
        /// All loading happens in the base constructor.
        /// </summary>
        protected ReportPOStatus(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        //---------------------------------------------------------------------

        #region Custom

        public string ItemNameDescription
        {
            // Recomputed on each read; StringUtil decides how the name and description are joined.
            get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); }
        }

        public string StrOrderStatus
        {
            // Maps the stored OrderStatus value to its display text through the enum helper, on
            // every read.
            get { return EnumPurchaseOrderStatus.GetEnumDisplay(this.OrderStatus); }
        }

        public string StrCurrencyCode
        {
            // Looks up the code in the shared currency cache by CurrencyId on every read, so the
            // result follows the current cache contents.
            get { return CurrencyCacheListManager.Instance.GetCurrencyCode(this.CurrencyId); }
        }

        #endregion
    }
}
