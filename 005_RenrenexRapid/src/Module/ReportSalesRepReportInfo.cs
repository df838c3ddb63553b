/*
 * Supplies the data and cost-column visibility for the sales rep report. Unlike its sibling report
 * classes, it keeps no shared Instance, so callers create it with the constructor.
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
	/// Summary description for ReportSalesRepReportInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesRepReportInfo : GenReportSalesRepReportInfo 
	{
        public ReportSalesRepReportInfo()
        {
        }
		#region GenReportSalesRepReportInfo overrides

		public override ReportSalesRepReportList GetReportList(ReportSalesRepReportParam param)
		{

            // The result is returned directly. The order-status list is null when empty. The
            // sales-rep filter and the UseCurrentCost company setting are the last two arguments.
            return ReportSalesRepReportList.GetFromStoredProcedure(
                (param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
                param.FilterByInvoiceDate.CslaFromDate,
                param.FilterByInvoiceDate.CslaToDate,
                param.FilterByOrderDate.CslaFromDate,
                param.FilterByOrderDate.CslaToDate,
                param.FilterBySoCustom1,
                param.FilterBySoCustom2,
                param.FilterBySoCustom3,
                param.FilterBySoLocationId,
                param.FilterBySoCustomerId,
                null,
                param.FilterByPaymentMethod,
                param.FilterByDatePaid.CslaFromDate,
                param.FilterByDatePaid.CslaToDate,
                param.FilterBySalesRep,
                ReportCustomization.Instance.UseCurrentCost);
		}

		/// <summary>
		/// Profit and cost columns both require the cost-view right.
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
