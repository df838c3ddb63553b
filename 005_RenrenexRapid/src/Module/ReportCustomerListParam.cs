/*
 * Sets up the customer list report parameters: fetching by id or from saved settings, a lazily
 * created SecurityInstance, four default filter names and landscape layout.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Core;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportCustomerListParam : GenReportCustomerListParam
    {
        protected static ReportCustomerListParam securityInstance = null;

        public static ReportCustomerListParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportCustomerListParam();
                }
                return securityInstance;
            }
        }

        public static ReportCustomerListParam GetReportCustomerListParam(int id)
        {
            return DataPortal.Fetch<ReportCustomerListParam>(new Criteria(id));
        }

        public static ReportCustomerListParam GetReportCustomerListParam(SavedReportSettings s)
        {
            return DataPortal.Fetch<ReportCustomerListParam>(new Criteria(s));
        }

        public ReportCustomerListParam() : base()
        {

        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // These are strings, so they must match the filter property names exactly; unlike the
            // back-order and count sheets parameters, no date filter is among them.
            return new List<string>() { "FilterByCustomerPricingSchemeId", "FilterByCustomerPaymentTermsId", "FilterByCustomerOrderTaxCodeId", "FilterByCountry" };
        }

        protected override void SetStaticDefaultValues()
        {
            // Base defaults come first, so the landscape setting below is the one kept.
            base.SetStaticDefaultValues();

            this.IsLandscape = true;
        }
    }
}
