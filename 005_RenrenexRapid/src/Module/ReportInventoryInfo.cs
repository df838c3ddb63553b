/*
 * Feeds the inventory report. GetReportList turns a ReportInventoryParam into one stored-procedure
 * call and returns the resulting list unchanged. The DoEnable overrides answer from company
 * preferences or from the current principal's rights, and Instance hands out one lazily built
 * shared object.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;
    using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

    public class ReportInventoryInfo : GenReportInventoryInfo
    {
        private static ReportInventoryInfo instance;

        public ReportInventoryInfo()
        {
        }

        public static ReportInventoryInfo Instance
        {
            get
            {
                // The object is built on the first read only, and later reads return the same
                // object. The constructor stays public, so separate instances can still be made.
                if (instance == null)
                {
                    instance = new ReportInventoryInfo();
                }
                return instance;
            }
        }

        public override ReportInventoryList GetReportList(ReportInventoryParam param)
        {
            // Arguments are positional, so their order must follow GetFromStoredProcedure's
            // parameter order. An empty FilterByProdId is sent as null instead of being run
            // through SQLIntListCreator.GetList.
            ReportInventoryList theReportList = ReportInventoryList.GetFromStoredProcedure(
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
                param.FilterByInvLocationId,
                param.FilterByInvSublocation,
				param.OptionPricingSchemeId);

            return theReportList;
        }


        public override bool DoEnableSublocation()
        {
            // The company-wide ShowSublocation preference decides this one, not the user's rights.
            return CompanyPreferences.Instance.ShowSublocation;
        }

        public override bool DoEnableCuHUnitCost()
        {
            // Both cost overrides check the same right, INV_CostInfo_View, so a user gets both or
            // neither.
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }

        public override bool DoEnableCuHTotalCostValue()
        {
            return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
        }
    }
}
