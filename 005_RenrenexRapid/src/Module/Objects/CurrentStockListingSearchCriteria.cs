namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a parameter object for retrieving CurrentStockListings.
	/// </summary>
	public class CurrentStockListingSearchCriteria : GenCurrentStockListingSearchCriteria
	{
		public CurrentStockListingSearchCriteria() { }
	}
}
