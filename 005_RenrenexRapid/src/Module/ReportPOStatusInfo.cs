/*
 * Provides the purchase-order status report. GetReportList sends the product, PO status, PO date,
 * location, vendor and currency filters from a ReportPOStatusParam to one stored-procedure call.
 * The two subtotal overrides hinge on the current principal's INV_CostInfo_View right, and
 * Instance returns a single lazily made object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    public class ReportPOStatusInfo : GenReportPOStatusInfo
    {
        private static ReportPOStatusInfo _Instance;

        public ReportPOStatusInfo()
        {
        }

        public static ReportPOStatusInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Made on the first read only; the public constructor still allows other
                    // instances.
                    _Instance = new ReportPOStatusInfo();
                }
                return _Instance;
            }
        }

        public override ReportPOStatusList GetReportList(ReportPOStatusParam param)
        {
            // Both id lists, FilterByProdId and FilterByPoStatus, go out as null when empty and
            // through SQLIntListCreator.GetList otherwise. The PO date range supplies two
            // positional arguments, From then To.
            ReportPOStatusList theReportList = ReportPOStatusList.GetFromStoredProcedure(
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
                param.FilterByPoCurrencyId);

            return theReportList;
        }

        public override bool DoEnableCuHSubtotal()
        {
            // Both subtotal overrides use this one right, so they are granted together.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFSubtotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
