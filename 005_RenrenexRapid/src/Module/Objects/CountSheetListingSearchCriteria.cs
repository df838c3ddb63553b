namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a parameter object for retrieving CountSheetListings.
	/// </summary>
	public class CountSheetListingSearchCriteria : GenCountSheetListingSearchCriteria
	{
		public CountSheetListingSearchCriteria() { }
	}
}
