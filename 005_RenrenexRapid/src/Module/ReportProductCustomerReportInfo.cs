/*
 * Provides the product-by-customer report. GetReportList sends the sales-order status, three date
 * ranges, and the sales-order, product and customer filters from a
 * ReportProductCustomerReportParam, plus a cost setting from ReportCustomization, to one
 * stored-procedure call. The sales cost and profit overrides both return the current principal's
 * INV_CostInfo_View right, and Instance returns one lazily made object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    public class ReportProductCustomerReportInfo : GenReportProductCustomerReportInfo
    {
        private static ReportProductCustomerReportInfo _Instance;

        public ReportProductCustomerReportInfo()
        {
        }

        public static ReportProductCustomerReportInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Built on the first read of Instance; later reads reuse it.
                    _Instance = new ReportProductCustomerReportInfo();
                }
                return _Instance;
            }
        }

        public override ReportProductCustomerReportList GetReportList(ReportProductCustomerReportParam param)
        {
            // The positional arguments run in this order: order status; the invoice, order and
            // requested-ship date ranges, each given From then To; the sales-order filters; then
            // the product and customer filters. Empty FilterByOrderStatus and FilterByProdId lists
            // become null. The last argument is read from ReportCustomization.Instance at call
            // time, not from param, so the same param can give different rows if that setting
            // changes.
            ReportProductCustomerReportList theReportList = ReportProductCustomerReportList.GetFromStoredProcedure(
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
                ReportCustomization.Instance.UseCurrentCost);

            return theReportList;
        }

        public override bool DoEnableCuHSalesCost()
        {
            // Cost and profit are switched by the same right, so they are granted together.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHProfit()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
