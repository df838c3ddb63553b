/*
 * Supplies the data for the sales order operation report. Each filter in the report parameter is
 * passed, in a fixed order, to ReportSalesOrderOperationList.GetFromStoredProcedure. A lazily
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
	/// Summary description for ReportSalesOrderOperationInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesOrderOperationInfo : GenReportSalesOrderOperationInfo
	{
		private static ReportSalesOrderOperationInfo _Instance;

		public ReportSalesOrderOperationInfo() 
		{
		}

        /// <summary>
        /// Returns one shared object, created the first time this property is read.
        /// </summary>
        public static ReportSalesOrderOperationInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesOrderOperationInfo();
                }
                return _Instance;
            }
        }
		
		
		#region GenReportSalesOrderOperationInfo overrides

		public override ReportSalesOrderOperationList GetReportList(ReportSalesOrderOperationParam param)
		{

			// Only the order-status filter is a list: it is null when empty and converted by
			// SQLIntListCreator otherwise. The invoice, order and requested-ship date ranges each
			// supply a from and a to value, so the position of every argument must follow the
			// callee's signature.
			ReportSalesOrderOperationList retVal = ReportSalesOrderOperationList.GetFromStoredProcedure(
				(param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
				param.FilterByInvoiceDate.CslaFromDate,
				param.FilterByInvoiceDate.CslaToDate,
				param.FilterByOrderDate.CslaFromDate,
				param.FilterByOrderDate.CslaToDate,
				param.FilterByRequestedShipDate.CslaFromDate,
				param.FilterByRequestedShipDate.CslaToDate,
				param.FilterBySoCustom1,
				param.FilterBySoCustom2,
				param.FilterBySoCustom3,
				param.FilterBySoLocationId,
				param.FilterBySoPaymentTermsId,
				param.FilterByPaymentMethod,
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
