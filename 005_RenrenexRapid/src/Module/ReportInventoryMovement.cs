/*
 * Represents one read-only row of the inventory movement report. Instances come only from the
 * internal factories, either empty or loaded from a data reader by the generated base constructor.
 * A shared static instance serves authorisation checks, and ItemNameDescription joins the row's
 * item name and description for display.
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
    public class ReportInventoryMovement : GenReportInventoryMovement
    {
        //----------------------------------------------------------------------

        #region Object Authorization
        #region Static property SecurityInstance
        protected static ReportInventoryMovement securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventoryMovement SecurityInstance
        {
            get
            {
                // Created with the protected empty constructor on the first read and reused by
                // every later caller in the process. It holds no row data.
                if (securityInstance == null)
                { securityInstance = new ReportInventoryMovement(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------

        #region Factory Methods
        internal static ReportInventoryMovement NewReportInventoryMovement()
        {
            // Returns an empty row; no reader is involved.
            return new ReportInventoryMovement();
        }


        internal static ReportInventoryMovement GetReportInventoryMovement(NullableDataReader dr)
        {
            // Hands the reader to the protected constructor, whose base loads the row from it.
            return new ReportInventoryMovement(dr);
        }

        protected ReportInventoryMovement()
        {
            // Prevent direct creation - must use factory methods
        }

        /// <summary>
        /// Passes the reader straight to the base, which does all the loading; nothing extra is
        /// read here.
        /// </summary>
        protected ReportInventoryMovement(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        //---------------------------------------------------------------------

        #region Custom
        public string ItemNameDescription
        {
            // Computed again on every read from the loaded fields. StringUtil decides how the name
            // and description are joined.
            get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); }
        }

        #endregion
    }
}
