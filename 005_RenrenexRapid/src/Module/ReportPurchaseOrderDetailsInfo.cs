/*
 * Provides the purchase-order details report. GetReportList maps the product filters, followed by
 * the PO status, date, location, vendor, payment-term and currency filters, from a
 * ReportPurchaseOrderDetailsParam onto one stored-procedure call. Four overrides (unit price and
 * subtotal, in CuH and CuF forms) all return the current principal's INV_CostInfo_View right, and
 * Instance gives a lazily built shared object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;


    public class ReportPurchaseOrderDetailsInfo : GenReportPurchaseOrderDetailsInfo
    {
        private static ReportPurchaseOrderDetailsInfo _Instance;

        public ReportPurchaseOrderDetailsInfo()
        {
        }

        public static ReportPurchaseOrderDetailsInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Built on the first read only; the public constructor still allows separate
                    // instances.
                    _Instance = new ReportPurchaseOrderDetailsInfo();
                }
                return _Instance;
            }
        }

        public override ReportPurchaseOrderDetailsList GetReportList(ReportPurchaseOrderDetailsParam param)
        {
            // Arguments are positional and follow GetFromStoredProcedure's order. Empty
            // FilterByProdId and FilterByPoStatus lists become null instead of passing through
            // SQLIntListCreator.GetList, and the PO date range gives two arguments, From then To.
            ReportPurchaseOrderDetailsList theReportList = ReportPurchaseOrderDetailsList.GetFromStoredProcedure(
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
                param.FilterByPoStatus.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByPoStatus),
                param.FilterByPoDate.CslaFromDate,
                param.FilterByPoDate.CslaToDate,
                param.FilterByPoCustom1,
                param.FilterByPoCustom2,
                param.FilterByPoCustom3,
                param.FilterByPoLocationId,
                param.FilterByPoVendorId,
                param.FilterByPoPaymentTermsId,
                param.FilterByPoCurrencyId);

            return theReportList;
        }

        public override bool DoEnableCuHUnitPrice()
        {
            // All four price and subtotal overrides share this check, so they return the same
            // value for a given user.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFUnitPrice()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFSubtotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHSubtotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
