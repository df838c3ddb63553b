/*
 * Holds the settings for the price list report: default filters by category and product, a
 * portrait layout, loading through the data portal by id or from saved settings, and a cached
 * instance for each class.
 */
using System;
using System.Collections.Generic;
using Csla.Validation;
using Csla;
using Csla.Data;
using System.Xml.Serialization;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportPriceListParam : GenReportPriceListParam {

        #region security instance
        /// <summary>
        /// Hides the base field with new, so this class caches its own instance, created the first
        /// time SecurityInstance is read.
        /// </summary>
        protected new static ReportPriceListParam securityInstance = null;
        public static new ReportPriceListParam SecurityInstance {
            get {
                if (securityInstance == null) {
                    securityInstance = new ReportPriceListParam();
                }
                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods
        /// <summary>
        /// DataPortal.Fetch creates the object and loads it using a Criteria built from the id. The
        /// overload below does the same from saved settings.
        /// </summary>
        public static ReportPriceListParam GetReportPriceListParam(int id) {
            return DataPortal.Fetch<ReportPriceListParam>(new Criteria(id));
        }

        public static ReportPriceListParam GetReportPriceListParam(SavedReportSettings s) {
            return DataPortal.Fetch<ReportPriceListParam>(new Criteria(s));
        }
        #endregion

        #region constructor
        public ReportPriceListParam() {
        }
        #endregion

        public override System.Collections.Generic.List<string> GetDefaultFilterByOptions() {
            return new List<string>(new string[] { "FilterByCategoryId", "FilterByProdId" });
        }

        /// <summary>
        /// The base defaults are set first. Unlike the purchase-order reports, this one sets no
        /// status filter and turns landscape off.
        /// </summary>
        protected override void SetStaticDefaultValues() {
            base.SetStaticDefaultValues();
            this.IsLandscape = false;
        }
    }
}
