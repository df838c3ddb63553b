/*
 * Holds the settings for the purchase-order summary report: which filters show by default, their
 * starting values, the page orientation, and an automatic description that follows the PO date
 * filter. Instances load through the data portal, either by id or from saved settings. A cached
 * instance for each class is exposed through SecurityInstance.
 */
using System;
using System.Collections.Generic;
using Csla.Validation;
using Csla;
using Csla.Data;
using System.Xml.Serialization;
using Renrenex.Rapid.Base;
using System.ComponentModel;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportPOSummaryParam : GenReportPOSummaryParam {

        #region security instance
        /// <summary>
        /// Declared new so this class keeps its own cached instance, separate from the base class's
        /// field of the same name.
        /// </summary>
        protected new static ReportPOSummaryParam securityInstance = null;
        /// <summary>
        /// Creates the instance on the first read and returns the same object on every later read.
        /// </summary>
        public static new ReportPOSummaryParam SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportPOSummaryParam();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Both overloads hand a Criteria to DataPortal.Fetch, which builds a new object and loads
        /// it. This overload selects by id; the one below selects by a SavedReportSettings.
        /// </summary>
        public static ReportPOSummaryParam GetReportPOSummaryParam(int id) {
            return DataPortal.Fetch<ReportPOSummaryParam>(new Criteria(id));
        }

        public static ReportPOSummaryParam GetReportPOSummaryParam(SavedReportSettings s) {
            return DataPortal.Fetch<ReportPOSummaryParam>(new Criteria(s));
        }
        #endregion

        #region constructor
        public ReportPOSummaryParam() {
        }
        #endregion

        /// <summary>
        /// Only a change to FilterByPoDate triggers an update. The description is rebuilt when it
        /// is empty or was not typed by hand, so a manual description survives date changes until
        /// the user clears it.
        /// </summary>
        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
            return delegate(object sender, PropertyChangedEventArgs e) {
                if (e.PropertyName == "FilterByPoDate") {
                    if (string.IsNullOrEmpty(this.ReportDescription) || IsManualDescription == false) {
                        this.SetAutoDescription(this.DefaultReportDescription());
                    }
                }
            };
        }

        #region Show filter child property

        /// <summary>
        /// Returns the date range text built from the PO date filter's from and to dates; it is
        /// used as the automatic description.
        /// </summary>
        public string DefaultReportDescription() {
            return StringUtil.GetDateRangeDescription(base.FilterByPoDate.CslaFromDate, base.FilterByPoDate.CslaToDate);
        }
        #endregion

        /// <summary>
        /// Each string names a filter property, so renaming a property leaves its entry here with
        /// nothing to match.
        /// </summary>
        public override System.Collections.Generic.List<string> GetDefaultFilterByOptions() {
            return new List<string>(new string[] { "FilterByPoVendorId", "FilterByPoDate", "FilterByPoStatus" });
        }

        /// <summary>
        /// The base defaults run first, so the status list and landscape layout set here replace
        /// whatever the base assigned.
        /// </summary>
        protected override void SetStaticDefaultValues() {
            base.SetStaticDefaultValues();
            this.FilterByPoStatus = EnumDisplay.ConvertToList(EnumPurchaseOrderStatus.NonCompleteList);
            this.IsLandscape = true;
        }
    }
}
