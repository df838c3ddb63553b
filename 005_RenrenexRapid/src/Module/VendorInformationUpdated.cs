/*
 * Gathers the vendor update options that a purchase order can push back to its vendor.
 */
namespace Renrenex.Rapid.Module
{
	using System.Collections.Generic;
	using Renrenex.Rapid.Base;

	public static class VendorInformationUpdated
	{
		#region Methods

		public static IEnumerable<IInformationUpdated> GetVendorUpdatedInfo()
		{
			// A new list is built on each call, but its nine entries are the shared singletons,
			// always in this order.
			return new List<IInformationUpdated>()
			{
				VendorInformationUpdatedAddress.Instance,
				VendorInformationUpdatedContact.Instance,
				VendorInformationUpdatedPhone.Instance,
				VendorInformationUpdatedTerms.Instance,
				VendorInformationUpdatedTaxingScheme.Instance,
				VendorInformationUpdatedCarrier.Instance,
				VendorInformationUpdatedCurrency.Instance,
				VendorInformationUpdatedVendorPrice.Instance,
				VendorInformationUpdatedVendorProductCode.Instance,
			};
		}

		#endregion
	}
}
