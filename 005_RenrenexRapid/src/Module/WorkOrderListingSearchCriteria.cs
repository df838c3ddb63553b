using Csla;

namespace Renrenex.Rapid.Module 
{
	/// <summary>
	/// Represents the search criteria category for the WorkOrderListing
	/// </summary>
	public class WorkOrderListingSearchCriteria : GenWorkOrderListingSearchCriteria
	{
		
		/// <summary>
		/// Standard Constructor required by CSLA
		/// </summary>
		public WorkOrderListingSearchCriteria() {}


	}
}
