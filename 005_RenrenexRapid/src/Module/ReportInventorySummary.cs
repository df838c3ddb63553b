/*
 * Represents one read-only row of the inventory summary report. It is created only through the
 * internal factories, either empty or loaded from a data reader by the generated base constructor.
 * A shared static instance serves authorisation checks, and ItemNameDescription joins the item
 * name and description for display.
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
    public class ReportInventorySummary : GenReportInventorySummary
    {
        //----------------------------------------------------------------------

        #region Object Authorization
        #region Static property SecurityInstance
        protected static ReportInventorySummary securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventorySummary SecurityInstance
        {
            get
            {
                // Built on the first read with the protected empty constructor and then reused
                // process-wide; it holds no row data.
                if (securityInstance == null)
                { securityInstance = new ReportInventorySummary(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------    

        #region Factory Methods
        internal static ReportInventorySummary NewReportInventorySummary()
        {
            // Returns an empty row without touching any reader.
            return new ReportInventorySummary();
        }


        internal static ReportInventorySummary GetReportInventorySummary(NullableDataReader dr)
        {
            // The protected reader constructor passes the reader to the base, which loads this
            // row.
            return new ReportInventorySummary(dr);
        }

        protected ReportInventorySummary()
        {
            // Prevent direct creation - must use factory methods
        }

        /// <summary>
        /// All column reading happens in the base constructor; nothing is added here.
        /// </summary>
        protected ReportInventorySummary(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        //---------------------------------------------------------------------

        #region Custom
        public string ItemNameDescription
        {
            // Recomputed on every read from the loaded name and description; StringUtil decides
            // the joined format.
            get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); }
        }

        #endregion

    }
}
