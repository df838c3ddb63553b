/*
 * Backs the purchase-order summary report. GetReportList maps the PO, payment-term, currency and
 * vendor custom filters from a ReportPOSummaryParam onto one stored-procedure call that takes no
 * product filters. Six DoEnable overrides return the current principal's INV_CostInfo_View right,
 * and Instance exposes one object built on first use.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    public class ReportPOSummaryInfo : GenReportPOSummaryInfo
    {
        private static ReportPOSummaryInfo _Instance;

        public ReportPOSummaryInfo()
        {
        }

        public static ReportPOSummaryInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Built only when Instance is first read; the same object is returned
                    // afterwards.
                    _Instance = new ReportPOSummaryInfo();
                }
                return _Instance;
            }
        }

        public override ReportPOSummaryList GetReportList(ReportPOSummaryParam param)
        {
            // An empty PO status list is sent as null. The date range yields two arguments, From
            // then To, and because the arguments are positional their order must match
            // GetFromStoredProcedure.
            ReportPOSummaryList theReportList = ReportPOSummaryList.GetFromStoredProcedure(
                param.FilterByPoStatus.Count == 0 ? null : SQLIntListCreator.GetList(param.FilterByPoStatus),
                param.FilterByPoDate.CslaFromDate,
                param.FilterByPoDate.CslaToDate,
                param.FilterByPoCustom1,
                param.FilterByPoCustom2,
                param.FilterByPoCustom3,
                param.FilterByPoLocationId,
                param.FilterByPoVendorId,
                param.FilterByPoPaymentTermsId,
                param.FilterByPoCurrencyId,
                param.FilterByVendorCustom1,
                param.FilterByVendorCustom2,
                param.FilterByVendorCustom3,
                param.FilterByVendorCustom4,
                param.FilterByVendorCustom5,
                param.FilterByVendorCustom6,
                param.FilterByVendorCustom7,
                param.FilterByVendorCustom8,
                param.FilterByVendorCustom9,
                param.FilterByVendorCustom10);

            return theReportList;
        }

        public override bool DoEnableCuFBalance()
        {
            // All six overrides (balance, paid and total, each in CuF and CuH forms) share this
            // single right check, so a given user gets true from all of them or from none.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHBalance()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFPaid()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHPaid()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFTotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTotal()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
