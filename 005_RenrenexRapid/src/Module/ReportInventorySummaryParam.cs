/*
 * Holds the filter settings for the inventory summary report, fetched through the data portal by
 * id or from saved report settings. A lazily created shared instance serves authorisation checks.
 * The defaults select landscape layout and offer only the product and category filters.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a read-only object.
    /// </summary>
    [Serializable()]
    public class ReportInventorySummaryParam : GenReportInventorySummaryParam
    {
        #region Object Authorization
        #region Static property SecurityInstance
        /// <summary>
        /// Static backing field shared by every caller in the process.
        /// </summary>
        protected static ReportInventorySummaryParam securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventorySummaryParam SecurityInstance
        {
            get
            {
                // Created on the first read without a fetch and reused afterwards, so it holds no
                // saved settings.
                if (securityInstance == null)
                { securityInstance = new ReportInventorySummaryParam(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion
        //----------------------------------------------------------------------

        #region Factory Methods
        public static ReportInventorySummaryParam GetReportInventorySummaryParam(int id)
        {
            // The Criteria object carries the id into the generated fetch.
            return DataPortal.Fetch<ReportInventorySummaryParam>(new GenReportInventorySummaryParam.Criteria(id));
        }

        public static ReportInventorySummaryParam GetReportInventorySummaryParam(SavedReportSettings s)
        {
            // ReportParamList calls this overload to rebuild the param from saved settings.
            return DataPortal.Fetch<ReportInventorySummaryParam>(new GenReportInventorySummaryParam.Criteria(s));
        }

        #endregion
        
        public ReportInventorySummaryParam()
        {
        }

        #region Custom
        public override List<string> GetDefaultFilterByOptions()
        {
            // Returns a fresh list each call, so callers can modify it safely without affecting
            // others.
            return new List<string>(new string[] { "FilterByProdId", "FilterByCategoryId" });
        }

        protected override void SetStaticDefaultValues()
        {
            // The base defaults run first, so the landscape value set after them is the one kept.
            base.SetStaticDefaultValues();
            this.IsLandscape = true;
        }

        #endregion

    }
}
