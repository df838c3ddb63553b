/*
 * Supplies the data for the sales order summary report. Order, date, payment, tax, pricing,
 * customer-custom and address filters from the report parameter are forwarded in a fixed order to
 * ReportSalesOrderSummaryList.GetFromStoredProcedure. A lazily created shared object is exposed
 * through Instance.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Summary description for ReportSalesOrderSummaryInfo.
    /// </summary>
    [Serializable()]
    public class ReportSalesOrderSummaryInfo : GenReportSalesOrderSummaryInfo
    {
        /// <summary>
        /// Holds the shared object for Instance; null until the first read.
        /// </summary>
        private static ReportSalesOrderSummaryInfo _Instance;

        public ReportSalesOrderSummaryInfo()
        {
        }

        public static ReportSalesOrderSummaryInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesOrderSummaryInfo();
                }
                return _Instance;
            }
        }
		#region GenReportSalesOrderSummaryInfo overrides

		public override ReportSalesOrderSummaryList GetReportList(ReportSalesOrderSummaryParam param)
		{

			// The order-status list becomes null when empty. All ten customer custom fields are
			// passed one by one, followed by the address filters. Each value's position must line
			// up with the callee's parameter list, because every argument is matched by position
			// only.
			ReportSalesOrderSummaryList retVal = ReportSalesOrderSummaryList.GetFromStoredProcedure(
                (param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
                param.FilterByInvoiceDate.CslaFromDate,
                param.FilterByInvoiceDate.CslaToDate,
                param.FilterByOrderDate.CslaFromDate,
                param.FilterByOrderDate.CslaToDate,
				null,
				null,
                param.FilterBySoCustom1,
                param.FilterBySoCustom2,
                param.FilterBySoCustom3,
                param.FilterBySoLocationId,
                param.FilterBySoCustomerId,
                param.FilterBySoPaymentTermsId,
                param.FilterByPaymentMethod,
                param.FilterByDatePaid.CslaFromDate,
                param.FilterByDatePaid.CslaToDate,
                param.FilterBySoOrderTaxCodeId,
                param.FilterBySoPricingSchemeId,
			    param.FilterByCustomerCustom1,
                param.FilterByCustomerCustom2,
                param.FilterByCustomerCustom3,
                param.FilterByCustomerCustom4,
                param.FilterByCustomerCustom5,
                param.FilterByCustomerCustom6,
                param.FilterByCustomerCustom7,
                param.FilterByCustomerCustom8,
                param.FilterByCustomerCustom9,
                param.FilterByCustomerCustom10,
                param.FilterByCity,
                param.FilterByState,
                param.FilterByPostalCode,
                param.FilterByCountry);

			return retVal;
		}
		#endregion
	}
}
