/*
 * Provides the sales-by-product report. GetReportList sends the sales-order status, the invoice,
 * order and requested-ship date ranges, and the sales-order, pricing-scheme and product filters
 * from a ReportSalesByProductParam, plus ReportCustomization's UseCurrentCost setting, to one
 * stored-procedure call. The sales cost and profit overrides return the current principal's
 * INV_CostInfo_View right, and Instance hands out a lazily built object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    public class ReportSalesByProductInfo : GenReportSalesByProductInfo
    {
        private static ReportSalesByProductInfo _Instance;

        public ReportSalesByProductInfo()
        {
        }

        public static ReportSalesByProductInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Built on the first read of Instance and reused afterwards.
                    _Instance = new ReportSalesByProductInfo();
                }
                return _Instance;
            }
        }

        public override ReportSalesByProductList GetReportList(ReportSalesByProductParam param)
        {
            // Empty FilterByOrderStatus and FilterByProdId lists become null. The position between
            // the customer id and the pricing scheme id always receives (int?)null; the cast gives
            // the literal a typed nullable int, and no param value feeds that slot. The final
            // UseCurrentCost argument is read from ReportCustomization.Instance at call time.
            ReportSalesByProductList theReportList = ReportSalesByProductList.GetFromStoredProcedure(
                param.FilterByOrderStatus.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByOrderStatus),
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
				param.FilterBySoCustomerId,
                (int?)null,
                param.FilterBySoPricingSchemeId,
                param.FilterByCategoryId,
                param.FilterByProdId.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByProdId),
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
            
            return theReportList;
        }

        public override bool DoEnableCuHSalesCost()
        {
            // Cost and profit share one right check, so they switch together.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHSalesProfit()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
