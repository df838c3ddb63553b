/*
 * Holds the sales order summary report's parameters, loaded through the CSLA data portal by id or
 * from saved report settings. The handler from DoGetPropertyChangedEventHandler rebuilds the
 * description from the FilterByInvoiceDate range through DefaultReportDescription when that filter
 * changes and no manual description is kept. The base supplies its defaults first, and then this
 * class sets the order status filter from EnumSalesOrderStatus.ValidOrderList and turns on
 * landscape layout.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderSummaryParam : GenReportSalesOrderSummaryParam
    {
        protected static ReportSalesOrderSummaryParam securityInstance;
        public static new ReportSalesOrderSummaryParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderSummaryParam();
                return securityInstance;
            }
        }


        public static ReportSalesOrderSummaryParam GetReportSalesOrderSummaryParam(int id)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderSummaryParam>(new Criteria(id));
        }
        public static ReportSalesOrderSummaryParam GetReportSalesOrderSummaryParam(SavedReportSettings s)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderSummaryParam>(new Criteria(s));
        }

        public ReportSalesOrderSummaryParam()
		{
		}

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return new PropertyChangedEventHandler((sender, e) =>
            {
                if (e.PropertyName == "FilterByInvoiceDate")
                    if (string.IsNullOrEmpty(this.ReportDescription) || !IsManualDescription)
                        this.SetAutoDescription(DefaultReportDescription());
            });
        }

        public string DefaultReportDescription()
        {
            // The text is built from the filter's CslaFromDate and CslaToDate by
            // StringUtil.GetDateRangeDescription, and how an open end of the range is worded is up
            // to that helper.
            return StringUtil.GetDateRangeDescription(this.FilterByInvoiceDate.CslaFromDate,
                this.FilterByInvoiceDate.CslaToDate);
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            // Besides customer, invoice date and status, this report also offers the tax code and
            // pricing scheme filters by default.
            return new List<string>(new string[]
                  {"FilterBySoCustomerId", "FilterByInvoiceDate", "FilterByOrderStatus", "FilterBySoOrderTaxCodeId", "FilterBySoPricingSchemeId"});
        }

        protected override void SetStaticDefaultValues()
        {
            base.SetStaticDefaultValues();

            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.ValidOrderList);
            this.IsLandscape = true;
        }
    }
}
