/*
 * Drives the product cost report. GetReportList sends the product filters and the purchase-order
 * filters (status, date range, location, vendor, tax code and currency) from a
 * ReportProductCostParam to one stored-procedure call. DumpIntoGenericObject sets the generic
 * object's weighted-average pair from a row's quantity and cost, and PrepareReport adjusts the
 * Crystal Reports document after the base setup. Sixteen DoEnable overrides, in CuF and CuH pairs,
 * all return the current principal's INV_CostInfo_View right.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
  
    public class ReportProductCostInfo : GenReportProductCostInfo
    {
        private static ReportProductCostInfo _Instance;

        public ReportProductCostInfo()
        {
        }

        public static ReportProductCostInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Made on the first read only; the public constructor still permits other
                    // instances.
                    _Instance = new ReportProductCostInfo();
                }
                return _Instance;
            }
        }

        public override ReportProductCostList GetReportList(ReportProductCostParam param)
        {
            // The arguments are positional: the product block comes first, then the PO block.
            // FilterByProdId and FilterByPoStatus each become null when empty instead of passing
            // through SQLIntListCreator.GetList. The PO date range contributes two arguments, From
            // then To.
            ReportProductCostList theReportList = ReportProductCostList.GetFromStoredProcedure(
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
                param.FilterByPoOrderTaxCodeId,
                param.FilterByPoCurrencyId);

            return theReportList;
        }

        public override GenericReportBO DumpIntoGenericObject(ReportProductCost orig, int groupBy)
        {
            // The base copy runs first, and the two assignments below then overwrite whatever the
            // base put in the weighted-average members.
            GenericReportBO gen = base.DumpIntoGenericObject(orig, groupBy);

            gen.WeightedAverageWeight = orig.NnQuantity;
            gen.WeightedAverageTotalValue = orig.NnCuHCost;

            return gen;
        }

        public override bool DoEnableCuFBaseUnitCost()
        {
            // Every cost override in this class repeats this same check, so all sixteen return
            // true or all return false. Changing the right in one place without changing the rest
            // would split them.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHBaseUnitCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFPartialAncillary()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHPartialAncillary()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFPartialFreight()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHPartialFreight()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFPartialTax()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHPartialTax()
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

        public override bool DoEnableCuFCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFUnitCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHUnitCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuFCostsReceived()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHCostsReceived()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override ReportManipulator PrepareReport(ReportProductCostParam param, CrystalDecisions.CrystalReports.Engine.ReportDocument report)
        {
            // The base call must run first because it creates the manipulator that both later
            // steps use.
            ReportManipulator repMan = base.PrepareReport(param, report);

            // Alignment and running-total hiding receive the same value, 28, on the same report
            // document, and alignment runs before hiding.
            repMan.RuntimeAlignWeightedAverageTotals(report, 28);
            repMan.RuntimeHideRunningTotalFields(report, 28);

            return repMan;
        }
    }
}
