using Csla;

namespace Renrenex.Rapid.Module 
{
	/// <summary>
	/// Represents a parameter object for retrieving TransactionHistoryListings.
	/// </summary>
	public class TransactionHistoryListingSearchCriteria : GenTransactionHistoryListingSearchCriteria
	{
		/// <summary>
		/// Constructor required by CSLA
		/// </summary>
		public TransactionHistoryListingSearchCriteria() {}


		/// <summary>
		/// Reset the search criteria
		/// </summary>
		public override void ResetSearchCriteria() {}

	}
}
