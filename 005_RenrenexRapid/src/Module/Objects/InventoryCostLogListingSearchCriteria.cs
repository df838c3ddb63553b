namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a parameter object for retrieving InventoryCostLogListings.
	/// </summary>
	public class InventoryCostLogListingSearchCriteria : GenInventoryCostLogListingSearchCriteria
	{
		public InventoryCostLogListingSearchCriteria() { }
	}
}
