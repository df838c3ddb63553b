/*
 * Holds the parameters of the sales order operation report, loaded through the CSLA data portal
 * either by id or from saved report settings. The handler from DoGetPropertyChangedEventHandler
 * watches FilterByOrderDate and, through DefaultReportDescription, rewrites the description from
 * that filter's date range unless the user has written one by hand. SetStaticDefaultValues lets
 * the base set its defaults first and then applies this report's order status list and landscape
 * layout.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportSalesOrderOperationParam : GenReportSalesOrderOperationParam
    {
        protected static ReportSalesOrderOperationParam securityInstance;
        /// <summary>
        /// Hides the base SecurityInstance so that this type returns an instance of its own kind;
        /// the instance is built on the first read and reused after that.
        /// </summary>
        public static new ReportSalesOrderOperationParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new ReportSalesOrderOperationParam();
                return securityInstance;
            }
        }


        public static ReportSalesOrderOperationParam GetReportSalesOrderOperationParam(int id)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderOperationParam>(new Criteria(id));
        }
        public static ReportSalesOrderOperationParam GetReportSalesOrderOperationParam(SavedReportSettings s)
        {
            return Csla.DataPortal.Fetch<ReportSalesOrderOperationParam>(new Criteria(s));
        }

        public ReportSalesOrderOperationParam()
		{
		}

        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return new PropertyChangedEventHandler((sender, e) =>
            {
                // A change to any other property leaves the description alone. An empty
                // description is always refilled, but a non-empty manual one is never overwritten.
                if (e.PropertyName == "FilterByOrderDate")
                    if (string.IsNullOrEmpty(this.ReportDescription) || !IsManualDescription)
                        this.SetAutoDescription(DefaultReportDescription());
            });
        }

        public string DefaultReportDescription()
        {
            return StringUtil.GetDateRangeDescription(this.FilterByOrderDate.CslaFromDate,
                this.FilterByOrderDate.CslaToDate);
        }

        public override List<string> GetDefaultFilterByOptions()
        {
            return new List<string>(new string[]
                  {"FilterBySoCustomerId", "FilterByInvoiceDate", "FilterByOrderStatus"});
        }

        protected override void SetStaticDefaultValues()
        {
            base.SetStaticDefaultValues();

            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.ValidOrderList);
            this.IsLandscape = true;
        }

    }
}
