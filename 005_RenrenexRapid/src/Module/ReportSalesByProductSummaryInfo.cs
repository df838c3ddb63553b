/*
 * Supplies the data and column-visibility rules for the sales-by-product summary report.
 * GetReportList turns the report's filter parameter into one stored-procedure call on
 * ReportSalesByProductSummaryList. Each DoEnable override returns whether the current session's
 * principal holds the cost-view access right, so the cost, purchase and profit columns all follow
 * that one permission. A shared object is created lazily and exposed through Instance.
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
	/// Summary description for ReportSalesByProductSummaryInfo.
	/// </summary>
	[Serializable()]
	public class ReportSalesByProductSummaryInfo : GenReportSalesByProductSummaryInfo 
	{
		/// <summary>
		/// Holds the shared object for Instance; stays null until Instance is first read.
		/// </summary>
		private static ReportSalesByProductSummaryInfo _Instance;


		public ReportSalesByProductSummaryInfo() 
		{
		}

        /// <summary>
        /// Creates the shared object on the first read and returns that same object on every later
        /// read. The constructor is public, so code can still create separate instances.
        /// </summary>
        public static ReportSalesByProductSummaryInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ReportSalesByProductSummaryInfo();
                }
                return _Instance;
            }
        }



        public override ReportSalesByProductSummaryList GetReportList(ReportSalesByProductSummaryParam param)
        {
            // Arguments are positional and must match the parameter order of
            // GetFromStoredProcedure. A list filter goes through SQLIntListCreator only when it
            // has entries; an empty list is sent as null. For example, with no order statuses
            // selected the first argument is null. Date filters pass their Csla from and to
            // values. The last argument comes from the company-wide UseCurrentCost setting, not
            // from param.
            ReportSalesByProductSummaryList retVal =
                ReportSalesByProductSummaryList.GetFromStoredProcedure(
                    (param.FilterByOrderStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByOrderStatus) : null,
                    param.FilterByInvoiceDate.CslaFromDate,
                    param.FilterByInvoiceDate.CslaToDate,
                    param.FilterBySoCustom1,
                    param.FilterBySoCustom2,
                    param.FilterBySoCustom3,
                    param.FilterBySoLocationId,
                    (param.FilterByPoStatus.Count > 0) ? SQLIntListCreator.GetList(param.FilterByPoStatus) : null,
                    param.FilterByPoCustom1,
                    param.FilterByPoCustom2,
                    param.FilterByPoCustom3,
                    param.FilterByPoLocationId,
                    param.FilterByCategoryId,
                    (param.FilterByProdId.Count > 0) ? SQLIntListCreator.GetList(param.FilterByProdId) : null,
                    param.FilterByProductCustom1,
                    param.FilterByProductCustom2,
                    param.FilterByProductCustom3,
                    param.FilterByProductCustom4,
                    param.FilterByProductCustom5,
                    param.FilterByProductCustom6,
                    param.FilterByProductCustom7,
                    param.FilterByProductCustom8,
                    param.FilterByProductCustom9,
                    param.FilterByProductCustom10,
                    ReportCustomization.Instance.UseCurrentCost);
            return retVal;
        }



        /// <summary>
        /// The four overrides below make the same check, so granting or removing the cost-view
        /// right shows or hides the cost of goods sold, sales profit, purchase subtotal and total
        /// profit columns together.
        /// </summary>
        public override bool DoEnableCuHCostOfGoodsSold()
        {
            return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHSalesProfit()
        {
            return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
        }
        public override bool DoEnableCuHPurchaseSubtotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
        }
        public override bool DoEnableCuHTotalProfit()
        {
            return CurrentSession.AppPrincipal.HasAccess(Rapid.Base.Security.AccessRights.INV_CostInfo_View);
        }
    }
}
