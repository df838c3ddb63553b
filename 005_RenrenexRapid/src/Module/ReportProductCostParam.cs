/*
 * Holds the settings for the product cost report: default filters on PO date, product, status and
 * vendor, the NonCancelledList statuses preselected, a landscape layout, and a description that
 * follows the PO date range unless the user types one. It loads through the data portal by id or
 * from saved settings, and it caches one instance for each class.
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
    public class ReportProductCostParam : GenReportProductCostParam {

        #region security instance
        /// <summary>
        /// Declared new so this class keeps its own instance apart from the base class's; the
        /// instance is created on the first read.
        /// </summary>
        protected new static ReportProductCostParam securityInstance = null;
        public static new ReportProductCostParam SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportProductCostParam();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        public static ReportProductCostParam GetReportProductCostParam(int id) {
            return DataPortal.Fetch<ReportProductCostParam>(new Criteria(id));
        }

        /// <summary>
        /// Loads through DataPortal.Fetch from a SavedReportSettings instead of an id.
        /// </summary>
        public static ReportProductCostParam GetReportProductCostParam(SavedReportSettings s) {
            return DataPortal.Fetch<ReportProductCostParam>(new Criteria(s));
        }
        #endregion

        #region constructor
        public ReportProductCostParam() {
        }
        #endregion

        /// <summary>
        /// Reacts only to FilterByPoDate. An empty or automatic description is replaced with the
        /// date range text, while a non-empty description typed by hand is kept.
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
        /// Built from the PO date filter's from and to dates.
        /// </summary>
        public string DefaultReportDescription() {
            return StringUtil.GetDateRangeDescription(base.FilterByPoDate.CslaFromDate, base.FilterByPoDate.CslaToDate);
        }
        #endregion

        /// <summary>
        /// The strings name filter properties, so renaming a property leaves its entry pointing at
        /// nothing.
        /// </summary>
        public override System.Collections.Generic.List<string> GetDefaultFilterByOptions() {
            return new List<string>(new string[] { "FilterByPoDate", "FilterByProdId", "FilterByPoStatus", "FilterByPoVendorId" });
        }

        /// <summary>
        /// Calls the base first, so the NonCancelledList status selection and the landscape setting
        /// made here override the base defaults.
        /// </summary>
        protected override void SetStaticDefaultValues() {
            base.SetStaticDefaultValues();
            this.FilterByPoStatus = EnumDisplay.ConvertToList(EnumPurchaseOrderStatus.NonCancelledList);
            this.IsLandscape = true;
        }
    }
}
