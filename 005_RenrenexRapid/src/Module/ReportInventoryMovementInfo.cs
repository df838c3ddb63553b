/*
 * Supplies rows for the inventory movement report. GetReportList passes a
 * ReportInventoryMovementParam's product, location and movement-date filters to one
 * stored-procedure call. DoEnableSublocation follows the company's ShowSublocation preference, and
 * a shared object is built on first use of Instance.
 */
namespace Renrenex.Rapid.Module
{
    using Renrenex.Rapid.Base;

    public class ReportInventoryMovementInfo : GenReportInventoryMovementInfo
    {
        private static ReportInventoryMovementInfo _Instance;

        public ReportInventoryMovementInfo()
        {
        }

        public static ReportInventoryMovementInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Created once, on the first read of Instance, and reused after that.
                    _Instance = new ReportInventoryMovementInfo();
                }
                return _Instance;
            }
        }

        public override ReportInventoryMovementList GetReportList(ReportInventoryMovementParam param)
        {
            // An empty product-id list reaches the procedure as null. Both ends of the
            // movement-date range are passed, From before To, as the last two positional
            // arguments.
            ReportInventoryMovementList theReportList = ReportInventoryMovementList.GetFromStoredProcedure(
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
                param.FilterByInventoryMovementDate.CslaFromDate,
                param.FilterByInventoryMovementDate.CslaToDate);

            return theReportList;
        }
        
        public override bool DoEnableSublocation()
        {
            return CompanyPreferences.Instance.ShowSublocation;
        }
    }
}
