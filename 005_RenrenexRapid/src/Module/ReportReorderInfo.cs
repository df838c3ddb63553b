/*
 * Supplies the reorder report. GetReportList sends the product filters, a vendor id, the vendor
 * custom filters and the OptionOnlyReorder flag from a ReportReorderParam to one stored-procedure
 * call. DoEnableCuHCost returns the current principal's INV_CostInfo_View right.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    /// <summary>
    /// No static instance is kept; each object comes from the public constructor.
    /// </summary>
    public class ReportReorderInfo : GenReportReorderInfo
    {
        public ReportReorderInfo()
        {
        }

        public override ReportReorderList GetReportList(ReportReorderParam param)
        {
            // An empty product-id list goes out as null. The OptionOnlyReorder flag is the last
            // positional argument and is passed unchanged.
            ReportReorderList theReportList = ReportReorderList.GetFromStoredProcedure(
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
                param.FilterByVendorId,
                param.FilterByVendorCustom1,
                param.FilterByVendorCustom2,
                param.FilterByVendorCustom3,
                param.FilterByVendorCustom4,
                param.FilterByVendorCustom5,
                param.FilterByVendorCustom6,
                param.FilterByVendorCustom7,
                param.FilterByVendorCustom8,
                param.FilterByVendorCustom9,
                param.FilterByVendorCustom10,
                param.OptionOnlyReorder);

            return theReportList;
        }
        
        public override bool DoEnableCuHCost()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
