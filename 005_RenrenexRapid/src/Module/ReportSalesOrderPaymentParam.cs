/*
 * Holds the parameters of the sales order payment report, loaded through the CSLA data portal by
 * id or from saved report settings. The handler from DoGetPropertyChangedEventHandler reacts to
 * FilterByInvoiceDate by rebuilding the description from that date range through
 * DefaultReportDescription, unless a manual description is present. SetStaticDefaultValues runs
 * the base defaults first, then sets the order status filter to the statuses in
 * EnumSalesOrderStatus.NeedsPaymentList and turns on landscape layout.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderPaymentParam : GenReportSalesOrderPaymentParam
    {
        protected static ReportSalesOrderPaymentParam securityInstance;
        public static new ReportSalesOrderPaymentParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderPaymentParam();
                return securityInstance;
            }
        }


        public static ReportSalesOrderPaymentParam GetReportSalesOrderPaymentParam(int id)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderPaymentParam>(new Criteria(id));
        }
        public static ReportSalesOrderPaymentParam GetReportSalesOrderPaymentParam(SavedReportSettings s)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderPaymentParam>(new Criteria(s));
        }

        public ReportSalesOrderPaymentParam()
		{
		}

         protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
         {
             return new PropertyChangedEventHandler((sender, e) =>
             {
                 // Only an invoice date change triggers the refresh. An empty description is
                 // always refilled, while a non-empty manual one is kept.
                 if (e.PropertyName == "FilterByInvoiceDate")
                     if (string.IsNullOrEmpty(this.ReportDescription) || !IsManualDescription)
                         this.SetAutoDescription(DefaultReportDescription());
             });
         }
         public string DefaultReportDescription()
         {
             return StringUtil.GetDateRangeDescription(this.FilterByInvoiceDate.CslaFromDate,
                 this.FilterByInvoiceDate.CslaToDate);
         }

        public override List<string> GetDefaultFilterByOptions()
        {
            // A new list is built on every call, so a caller that edits it changes nothing for
            // later callers.
            return new List<string>(new string[]
                  {"FilterBySoCustomerId", "FilterByInvoiceDate", "FilterByOrderStatus"});
        }

        protected override void SetStaticDefaultValues()
        {
            base.SetStaticDefaultValues();

            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.NeedsPaymentList);
            this.IsLandscape = true;
        }
    }
}
