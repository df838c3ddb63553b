/*
 * Defines the parameter object for the back-order report. It covers fetching by id or from saved
 * report settings, the filters shown by default, and the default values. A property-change handler
 * keeps an automatic report description in step with the invoice date filter unless the user has
 * written one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csla;
using Csla.Core;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class ReportBackOrderParam : GenReportBackOrderParam
    {
        protected static ReportBackOrderParam securityInstance = null;

        public static ReportBackOrderParam SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new ReportBackOrderParam();
                }
                return securityInstance;
            }
        }

        public static ReportBackOrderParam GetReportBackOrderParam(int id)
        {
            return DataPortal.Fetch<ReportBackOrderParam>(new Criteria(id));
        }

        public static ReportBackOrderParam GetReportBackOrderParam(SavedReportSettings s)
        {
            return DataPortal.Fetch<ReportBackOrderParam>(new Criteria(s));
        }

        public ReportBackOrderParam() : base()
        {

        }

        /// <summary>
        /// The handler reacts only to FilterByInvoiceDate. Example: if ReportDescription is empty,
        /// the date-range text is set even when IsManualDescription is true; if it holds text and
        /// IsManualDescription is true, it is left alone.
        /// </summary>
        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return (sender, e) =>
            {
                if (e.PropertyName == "FilterByInvoiceDate")
                {
                    if (string.IsNullOrEmpty(ReportDescription) || !IsManualDescription)
                    {
                        SetAutoDescription(DefaultReportDescription());
                    }
                }
            };
        }

        public string DefaultReportDescription()
        {
            return StringUtil.GetDateRangeDescription(FilterByInvoiceDate.CslaFromDate, FilterByInvoiceDate.CslaToDate);
        }

        /// <summary>
        /// The names are plain strings, so renaming one of these filter properties will not update
        /// this list.
        /// </summary>
        public override List<string> GetDefaultFilterByOptions()
        {
            return new List<string>() { "FilterBySoCustomerId", "FilterByInvoiceDate", "FilterByOrderStatus", "FilterByCategoryId", "FilterByProdId" };
        }

        protected override void SetStaticDefaultValues()
        {
            // The base runs first, so the order status filter and landscape setting assigned below
            // are the values that remain.
            base.SetStaticDefaultValues();

            this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.NonCompleteList);
            this.IsLandscape = true;
        }
    }
}
