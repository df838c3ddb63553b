/*
 * Shapes the inventory summary report. GetReportList fetches rows through a stored procedure, and
 * DumpIntoGenericObject copies a row into the generic report object with quantity on hand and
 * total cost value as its weighted-average pair. PrepareReport adjusts the Crystal Reports
 * document after the base setup, and the two cost overrides depend on the INV_CostInfo_View right.
 */
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// No static instance is kept here; objects come from the public constructor.
    /// </summary>
    public class ReportInventorySummaryInfo : GenReportInventorySummaryInfo
    {
        public ReportInventorySummaryInfo()
        {
        }

        public override ReportInventorySummaryList GetReportList(ReportInventorySummaryParam param)
        {
            // An empty FilterByProdId becomes null instead of passing through
            // SQLIntListCreator.GetList. The pricing scheme option is the last positional
            // argument.
            ReportInventorySummaryList theReportList = ReportInventorySummaryList.GetFromStoredProcedure(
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
                param.OptionPricingSchemeId);

            return theReportList;
        }
        
        public override bool DoEnableCuHUnitCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTotalCostValue()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override GenericReportBO DumpIntoGenericObject(ReportInventorySummary orig, int groupBy)
        {
            // The base copy runs first. Only the two weighted-average members are then replaced,
            // so anything the base put there is overwritten.
            GenericReportBO gen = base.DumpIntoGenericObject(orig, groupBy);

            gen.WeightedAverageWeight = orig.QuantityOnHand;
            gen.WeightedAverageTotalValue = orig.NnCuHTotalCostValue;

            return gen;
        }

        public override ReportManipulator PrepareReport(ReportInventorySummaryParam param, ReportDocument report)
        {
            // The base call creates the manipulator, so it must run before the alignment step,
            // which reuses it on the same report document with the value 17.
            ReportManipulator repMan = base.PrepareReport(param, report);

            repMan.RuntimeAlignWeightedAverageTotals(report, 17);

            return repMan;
        }
    }
}
