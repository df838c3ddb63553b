/*
 * Supplies the data for the sales order payment report. The report parameter's filters are
 * forwarded in a fixed order to ReportSalesOrderPaymentList.GetFromStoredProcedure. A lazily
 * created shared object is exposed through Instance.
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
	/// Summary description for ReportSalesOrderPaymentInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesOrderPaymentInfo : GenReportSalesOrderPaymentInfo 
	{
        private static ReportSalesOrderPaymentInfo _Instance;



		public ReportSalesOrderPaymentInfo() 
		{
		}

        /// <summary>
        /// Builds the shared object on the first read and returns it on every later read.
        /// </summary>
        public static ReportSalesOrderPaymentInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesOrderPaymentInfo();
                }
                return _Instance;
            }
        }
		#region GenReportSalesOrderPaymentInfo overrides



        public override ReportSalesOrderPaymentList GetReportList(ReportSalesOrderPaymentParam param)
        {
            // The order-status list is sent as null when it has no entries. This report adds the
            // paid-date range and the overdue-only option between the payment-method and customer
            // filters, so adding or moving a filter means changing the callee's parameter list as
            // well. It passes no cost setting and defines no column-visibility overrides.
            ReportSalesOrderPaymentList retVal =
                ReportSalesOrderPaymentList.GetFromStoredProcedure(
                    (param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
                    param.FilterByInvoiceDate.CslaFromDate,
                    param.FilterByInvoiceDate.CslaToDate,
                    param.FilterByOrderDate.CslaFromDate,
                    param.FilterByOrderDate.CslaToDate,
                    param.FilterBySoCustom1,
                    param.FilterBySoCustom2,
                    param.FilterBySoCustom3,
                    param.FilterBySoLocationId,
                    param.FilterBySoPaymentTermsId,
                    param.FilterByPaymentMethod,
                    param.FilterByDatePaid.CslaFromDate,
                    param.FilterByDatePaid.CslaToDate,
                    param.OptionShowOnlyOverdue,
                    param.FilterBySoCustomerId,
                    param.FilterByCity,
                    param.FilterByState,
                    param.FilterByPostalCode,
                    param.FilterByCountry);
            return retVal;
        }
        #endregion
    }
}
