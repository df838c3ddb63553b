/*
 * Supplies the data for the sales order profit report and hides its cost-related columns from
 * users without the cost-view right. Filters are forwarded to
 * ReportSalesOrderProfitList.GetFromStoredProcedure, and a lazily created shared object is exposed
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
	/// Summary description for ReportSalesOrderProfitInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesOrderProfitInfo : GenReportSalesOrderProfitInfo 
	{
        private static ReportSalesOrderProfitInfo _Instance;


		public ReportSalesOrderProfitInfo() 
		{
		}


        /// <summary>
        /// Returns one shared object, created the first time this property is read.
        /// </summary>
        public static ReportSalesOrderProfitInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesOrderProfitInfo();
                }
                return _Instance;
            }
        }

		#region GenReportSalesOrderProfitInfo overrides

		public override ReportSalesOrderProfitList GetReportList(ReportSalesOrderProfitParam param)
		{

			// Payment terms and payment method come straight after the order date here, earlier
			// than in the operation and payment reports. Follow each callee's own order rather
			// than copying from a sibling report. The final argument carries the UseCurrentCost
			// company setting, and the order-status list is null when empty.
			ReportSalesOrderProfitList retVal = ReportSalesOrderProfitList.GetFromStoredProcedure(
				(param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
				param.FilterByInvoiceDate.CslaFromDate,
				param.FilterByInvoiceDate.CslaToDate,
				param.FilterByOrderDate.CslaFromDate,
				param.FilterByOrderDate.CslaToDate,
				param.FilterBySoPaymentTermsId,
				param.FilterByPaymentMethod,
				param.FilterBySoCustom1,
				param.FilterBySoCustom2,
				param.FilterBySoCustom3,
				param.FilterBySoLocationId,
				param.FilterBySoCustomerId,
				param.FilterByCity,
				param.FilterByState,
				param.FilterByPostalCode,
				param.FilterByCountry,
				ReportCustomization.Instance.UseCurrentCost);

			return retVal;
		}

		/// <summary>
		/// The profit and cost columns are enabled only for principals holding the cost-view right;
		/// both overrides share that one check.
		/// </summary>
		public override bool DoEnableCuHProfit()
		{
			return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
		}
		public override bool DoEnableCuHCost()
		{
            return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
		}
		#endregion

	}
}
