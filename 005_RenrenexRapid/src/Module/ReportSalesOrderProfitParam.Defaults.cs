/*
 * Holds the sales order profit report's parameters as a partial class, loaded through the CSLA
 * data portal by id or from saved report settings. The handler from
 * DoGetPropertyChangedEventHandler watches FilterByInvoiceDate and rebuilds the description from
 * that range through DefaultReportDescription, unless a manual description is present.
 * SetStaticDefaultValues applies the base defaults first, then sets the order status filter from
 * EnumSalesOrderStatus.NeedsWorkList and turns landscape layout off.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class ReportSalesOrderProfitParam : GenReportSalesOrderProfitParam
    {
        protected static ReportSalesOrderProfitParam securityInstance;
        public static new ReportSalesOrderProfitParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderProfitParam();
                return securityInstance;
            }
        }


        public static ReportSalesOrderProfitParam GetReportSalesOrderProfitParam(int id)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderProfitParam>(new Criteria(id));
        }
        public static ReportSalesOrderProfitParam GetReportSalesOrderProfitParam(SavedReportSettings s)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderProfitParam>(new Criteria(s));
        }

        public ReportSalesOrderProfitParam()
		{
		}

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return new PropertyChangedEventHandler((sender, e) =>
            {
                // The description is refilled when it is empty or not marked manual; a change to
                // any other property is ignored.
                if (e.PropertyName == "FilterByInvoiceDate")
                    if (string.IsNullOrEmpty(this.ReportDescription) || !IsManualDescription)
                        this.SetAutoDescription(DefaultReportDescription());
            });
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            return new List<string>(new string[]
                  {"FilterBySoCustomerId", "FilterByOrderDate", "FilterByOrderStatus"});
        }
        public string DefaultReportDescription()
        {
            return StringUtil.GetDateRangeDescription(this.FilterByInvoiceDate.CslaFromDate,
                this.FilterByInvoiceDate.CslaToDate);
        }


        protected override void SetStaticDefaultValues()
        {
            // The base runs first so that the two assignments below take precedence over anything
            // it sets for the same properties.
            base.SetStaticDefaultValues();

            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.NeedsWorkList);
            this.IsLandscape = false;
        }
    }
}
