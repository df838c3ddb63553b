using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Represents the search criteria for the work order listing. No search filter is defined for
    /// work orders.
    /// </summary>
    public class GenWorkOrderListingSearchCriteria :
        RenrenexBusinessBase<WorkOrderListingSearchCriteria>
    {
        /// <summary>
        /// Protected, so instances come from the derived WorkOrderListingSearchCriteria.
        /// </summary>
        protected GenWorkOrderListingSearchCriteria()
        { }

        protected override object GetIdValue()
        {
            return 0;
        }
    }
}
