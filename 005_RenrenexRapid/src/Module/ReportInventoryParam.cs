/*
 * Holds the filter settings for the inventory report, fetched through the data portal by id or
 * from saved report settings, with a lazily created shared instance for authorisation checks.
 * RefreshFromCompanyOrPersonalOptions clears the sublocation filter when the company preferences
 * hide sublocations. The defaults select landscape layout and a fixed set of filter names.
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
    public class ReportInventoryParam : GenReportInventoryParam
    {

        #region Object Authorization
        #region Static property SecurityInstance
        /// <summary>
        /// Static backing field, so one instance serves every caller in the process.
        /// </summary>
        protected static ReportInventoryParam securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventoryParam SecurityInstance
        {
            get
            {
                // Created on the first read without fetching, then reused on every later read.
                if (securityInstance == null)
                { securityInstance = new ReportInventoryParam(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion

        #region Factory Methods

        public static ReportInventoryParam GetReportInventoryParam(int id)
        {
            // The Criteria object carries the id to the generated fetch.
            return DataPortal.Fetch<ReportInventoryParam>(new GenReportInventoryParam.Criteria(id));
        }

        public static ReportInventoryParam GetReportInventoryParam(SavedReportSettings s)
        {
            // This is the overload ReportParamList uses to rebuild the param from saved settings.
            return DataPortal.Fetch<ReportInventoryParam>(new GenReportInventoryParam.Criteria(s));
        }
        #endregion

        public ReportInventoryParam()
        {
        }
        
        #region Custom
        //----------------------------------------------------------------------
        public void RefreshFromCompanyOrPersonalOptions()
        {
            // Reads the shared company preferences on each call. When sublocations are shown, the
            // current filter is left untouched.
            if (!CompanyPreferences.Instance.ShowSublocation)
            {
                // Sets an empty string rather than null; a sublocation filter saved earlier is
                // dropped once sublocations are hidden.
                this.FilterByInvSublocation = "";
            }
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // Returns a new list on each call, so callers may change it without side effects.
            return new List<string>(new string[] { "FilterByProdId", 
                "FilterByCategoryId", "FilterByInvLocationId" });
        }

        protected override void SetStaticDefaultValues()
        {
            // The base defaults run first, so the landscape setting that follows wins.
            base.SetStaticDefaultValues();
            this.IsLandscape = true;
        }

        #endregion

    }
}
