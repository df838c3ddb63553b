/*
 * Holds the filter settings for the purchase order status report, fetched through the data portal
 * by id or from saved report settings, with a lazily created shared instance for authorisation
 * checks. A property-changed handler rebuilds the automatic description from the purchase order
 * date range whenever that filter changes and the description is empty or was not entered
 * manually. The defaults preselect the incomplete order statuses and landscape layout.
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
    public class ReportPOStatusParam : GenReportPOStatusParam
    {

        #region Object Authorization
        #region Static property SecurityInstance
        /// <summary>
        /// Static backing field shared by every caller in the process.
        /// </summary>
        protected static ReportPOStatusParam securityInstance;
        /// <summary>
        /// For authorisation purposes only. To check whether the current user can carry out certain action on this reporting module
        /// </summary>
        public static ReportPOStatusParam SecurityInstance
        {
            get
            {
                // Created on the first read without a fetch and reused afterwards.
                if (securityInstance == null)
                { securityInstance = new ReportPOStatusParam(); }
                return securityInstance;
            }
        }
        #endregion
        #endregion

        #region Factory Methods
        public static ReportPOStatusParam GetReportPOStatusParam(int id)
        {
            // The Criteria object carries the id to the generated fetch.
            return DataPortal.Fetch<ReportPOStatusParam>(new GenReportPOStatusParam.Criteria(id));
        }

        public static ReportPOStatusParam GetReportPOStatusParam(SavedReportSettings s)
        {
            // ReportParamList uses this overload for saved settings.
            return DataPortal.Fetch<ReportPOStatusParam>(new GenReportPOStatusParam.Criteria(s));
        }
        #endregion
        
        public ReportPOStatusParam()
        {
        }

        #region Custom

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // The delegate is bound to this instance, so the handler works on this object's own
            // fields whatever the sender.
            return new PropertyChangedEventHandler(this.PropertyChangedHandler);
        }
        
        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // An exact string match; renaming the date filter property without updating this
            // literal silently stops the auto description.
            if (e.PropertyName == "FilterByPoDate")
            {
                // Replaces the description when it is empty or not marked manual. For example, a
                // description that is non-empty and manual is left alone.
                if (String.IsNullOrEmpty(this.ReportDescription) || !this.IsManualDescription)
                {
                    this.SetAutoDescription(DefaultReportDescription());
                }
            }
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // Returns a new list on each call, so callers can change it without side effects.
            return new List<string>(new string[] { "FilterByPoStatus", 
                "FilterByProdId", "FilterByPoVendorId" });
        }

        public string DefaultReportDescription()
        {
            // Built from the date filter's From and To dates; StringUtil decides the wording.
            return StringUtil.GetDateRangeDescription(this.FilterByPoDate.CslaFromDate, this.FilterByPoDate.CslaToDate);
        }

        protected override void SetStaticDefaultValues()
        {
            base.SetStaticDefaultValues();
            // Runs after the base defaults, so this status list replaces any status filter the
            // base set. It preselects the statuses in NonCompleteList.
            this.FilterByPoStatus = EnumDisplay.ConvertToList(EnumPurchaseOrderStatus.NonCompleteList);
            this.IsLandscape = true;
        }
        #endregion
    }
}
