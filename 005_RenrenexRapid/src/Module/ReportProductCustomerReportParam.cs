/*
 * Holds the settings for the product-by-customer report: default filters on order date, product,
 * category and order status, the ValidOrderList sales statuses preselected, a landscape layout,
 * and a description that follows the order date range. Objects load through the data portal by id
 * or from saved settings, and SecurityInstance caches one instance for each class.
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
    public class ReportProductCustomerReportParam : GenReportProductCustomerReportParam {

        #region security instance
        /// <summary>
        /// Hides the base field with new, so this class keeps its own cached instance, built on the
        /// first read.
        /// </summary>
        protected new static ReportProductCustomerReportParam securityInstance = null;
        public static new ReportProductCustomerReportParam SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportProductCustomerReportParam();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// DataPortal.Fetch creates and loads the object from a Criteria built on the id.
        /// </summary>
        public static ReportProductCustomerReportParam GetReportProductCustomerReportParam(int id) {
            return DataPortal.Fetch<ReportProductCustomerReportParam>(new Criteria(id));
        }

        /// <summary>
        /// Loads the same way, but keyed by saved report settings instead of an id.
        /// </summary>
        public static ReportProductCustomerReportParam GetReportProductCustomerReportParam(SavedReportSettings s) {
            return DataPortal.Fetch<ReportProductCustomerReportParam>(new Criteria(s));
        }
        #endregion

        #region constructor
        public ReportProductCustomerReportParam() {
        }
        #endregion

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
            return delegate(object sender, PropertyChangedEventArgs e) {
                // The description follows the order date filter that is shown by default.
                if (e.PropertyName == "FilterByOrderDate") {
                    // Replaces the description only when it is empty or automatic, so a
                    // description typed by hand stays through date changes.
                    if (string.IsNullOrEmpty(this.ReportDescription) || IsManualDescription == false) {
                        this.SetAutoDescription(this.DefaultReportDescription());
                    }
                }
            };
        }

        #region Show filter child property

        /// <summary>
        /// Returns the date range text from the order date filter's from and to dates, which is
        /// used as the automatic description.
        /// </summary>
        public string DefaultReportDescription() {
            return StringUtil.GetDateRangeDescription(base.FilterByOrderDate.CslaFromDate, base.FilterByOrderDate.CslaToDate);
        }
        #endregion

        public override System.Collections.Generic.List<string> GetDefaultFilterByOptions() {
            // The strings must match the filter property names exactly. The order date is listed,
            // and the description is built from it.
            return new List<string>(new string[] { "FilterByOrderDate", "FilterByProdId", "FilterByCategoryId", "FilterByOrderStatus" });
        }

        /// <summary>
        /// Base defaults run first, so the ValidOrderList from the sales order status enum and the
        /// landscape setting override them.
        /// </summary>
        protected override void SetStaticDefaultValues() {
            base.SetStaticDefaultValues();
            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.ValidOrderList);
            this.IsLandscape = true;
        }
    }
}
