/*
 * Singleton option that flags a purchase order's vendor address that Vendor.HasAddress rejects,
 * and then sets that address on the vendor.
 */
namespace Renrenex.Rapid.Module
{
	using Renrenex.Rapid.Base;
	
	public class VendorInformationUpdatedAddress : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedAddress _Instance = new VendorInformationUpdatedAddress();

		private VendorInformationUpdatedAddress() { }

		public static VendorInformationUpdatedAddress Instance
		{
			get { return VendorInformationUpdatedAddress._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// Counts as an update exactly when HasAddress returns false for the order's address.
			return !v.HasAddress(po.VendorAddress);
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.Address = po.VendorAddress;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Address");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			// Key base handed to InformationUpdatedBase; each vendor option uses its own key under
			// purchaseorder.updatevendor.
			get { return "purchaseorder.updatevendor.address"; }
		}
	}
}
