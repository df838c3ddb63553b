/*
 * Holds the filter settings for the inventory history report, loaded through the data portal
 * either by id or from saved report settings. A lazily created shared instance serves
 * authorisation checks. When the inventory movement date filter changes, the property-changed
 * handler regenerates the automatic report description from that date range, unless the user has
 * written a description of their own. The defaults select landscape layout and a fixed set of
 * filter names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    public class ReportInventoryHistoryParam : GenReportInventoryHistoryParam
    {
        #region Static property SecurityInstance
        /// <summary>
        /// Backing field for SecurityInstance. It is static, so every caller in the process shares
        /// the one instance.
        /// </summary>
        protected static ReportInventoryHistoryParam securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportInventoryHistoryParam SecurityInstance
        {
            get
            {
                // Built on the first read with the public constructor and no fetch, then returned
                // unchanged on every later read. It therefore carries no fetched settings.
                if (securityInstance == null)
                { securityInstance = new ReportInventoryHistoryParam(); }
                return securityInstance;
            }
        }
        #endregion
        //----------------------------------------------------------------------

        #region Factory Methods
        public static ReportInventoryHistoryParam GetReportInventoryHistoryParam(int id)
        {
            // Loads saved parameters by numeric id; the Criteria object carries the id to the
            // generated fetch.
            return DataPortal.Fetch<ReportInventoryHistoryParam>(new GenReportInventoryHistoryParam.Criteria(id));
        }

        public static ReportInventoryHistoryParam GetReportInventoryHistoryParam(SavedReportSettings s)
        {
            // Uses the same fetch path but is keyed on a SavedReportSettings object.
            // ReportParamList calls this overload when it rebuilds a param from saved settings.
            return DataPortal.Fetch<ReportInventoryHistoryParam>(new GenReportInventoryHistoryParam.Criteria(s));
        }

        #endregion

        public ReportInventoryHistoryParam()
        {
        }

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // The delegate is bound to this instance, so the handler works on this object's own
            // description and filter whatever sender it receives.
            return new PropertyChangedEventHandler(this.PropertyChangedHandler);
        }
        
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Only this property name triggers any work, and the comparison is an exact string
            // match. If the property is renamed without changing this text, the auto description
            // silently stops updating.
            if (e.PropertyName == "FilterByInventoryMovementDate")
            {
                // Regenerates when no description exists or when the existing one was not entered
                // manually. For example, an empty description with IsManualDescription true is
                // regenerated, while a non-empty manual description is kept.
                if (String.IsNullOrEmpty(this.ReportDescription) || !this.IsManualDescription)
                {
                    this.SetAutoDescription(DefaultReportDescription());
                }
            }
        }

        //----------------------------------------------------------------------
        #region Custom
        public string DefaultReportDescription()
        {
            // Builds the text from the filter's From and To dates; StringUtil decides how an open
            // end of the range is worded.
            return StringUtil.GetDateRangeDescription(this.FilterByInventoryMovementDate.CslaFromDate, this.FilterByInventoryMovementDate.CslaToDate);
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // Returns a new list on every call, so a caller can change it without affecting later
            // calls. The entries are filter property names.
            return new List<string>(new string[] { "FilterByTransactionType", 
                "FilterByInventoryMovementDate", "FilterByProdId", 
                "FilterByUserId", "FilterByInvLocationId" });
        }

        protected override void SetStaticDefaultValues()
        {
            // The base defaults run first, so the landscape setting below overrides any value the
            // base assigned.
            base.SetStaticDefaultValues();
            this.IsLandscape = true;
        }

        #endregion
    }
}
