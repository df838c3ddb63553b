namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Represents a parameter object for retrieving AccessGroupListings.
	/// </summary>
	public class AccessGroupListingSearchCriteria : GenAccessGroupListingSearchCriteria
	{
		public AccessGroupListingSearchCriteria() { }
	}
}
