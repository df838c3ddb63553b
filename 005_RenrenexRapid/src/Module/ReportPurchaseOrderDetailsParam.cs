/*
 * Holds the settings for the purchase order details report: default filters on PO date, category,
 * product, status and vendor, the NonCancelledList statuses preselected, a landscape layout, and a
 * description that follows the PO date range unless the user types one. Objects load through the
 * data portal by id or from saved settings, and SecurityInstance holds one cached instance for
 * each class.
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
    public class ReportPurchaseOrderDetailsParam : GenReportPurchaseOrderDetailsParam {

        #region security instance
        /// <summary>
        /// Declared new so this class caches its own instance instead of sharing the base class's
        /// field.
        /// </summary>
        protected new static ReportPurchaseOrderDetailsParam securityInstance = null;
        public static new ReportPurchaseOrderDetailsParam SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportPurchaseOrderDetailsParam();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// Each overload builds a Criteria, from an id or from saved settings, and DataPortal.Fetch
        /// creates and loads the object.
        /// </summary>
        public static ReportPurchaseOrderDetailsParam GetReportPurchaseOrderDetailsParam(int id) {
            return DataPortal.Fetch<ReportPurchaseOrderDetailsParam>(new Criteria(id));
        }

        public static ReportPurchaseOrderDetailsParam GetReportPurchaseOrderDetailsParam(SavedReportSettings s) {
            return DataPortal.Fetch<ReportPurchaseOrderDetailsParam>(new Criteria(s));
        }
        #endregion

        #region constructor
        public ReportPurchaseOrderDetailsParam() {
        }
        #endregion

        /// <summary>
        /// Only FilterByPoDate triggers an update, and the description is regenerated only when it
        /// is empty or automatic. For example, after a user types a title, changing the dates
        /// leaves that title in place, but clearing it brings back the date range text.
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
        /// Returns the date range text from the PO date filter's from and to dates.
        /// </summary>
        public string DefaultReportDescription() {
            return StringUtil.GetDateRangeDescription(base.FilterByPoDate.CslaFromDate, base.FilterByPoDate.CslaToDate);
        }
        #endregion

        /// <summary>
        /// Each entry is a filter property name written as a string, so the entries must stay in
        /// step with the property names.
        /// </summary>
        public override System.Collections.Generic.List<string> GetDefaultFilterByOptions() {
            return new List<string>(new string[] { "FilterByPoDate", "FilterByCategoryId", "FilterByProdId", "FilterByPoStatus", "FilterByPoVendorId" });
        }

        /// <summary>
        /// Base defaults run first, so the status selection and landscape setting made here take
        /// precedence.
        /// </summary>
        protected override void SetStaticDefaultValues() {
            base.SetStaticDefaultValues();
            this.FilterByPoStatus = EnumDisplay.ConvertToList(EnumPurchaseOrderStatus.NonCancelledList);
            this.IsLandscape = true;
        }
    }
}
