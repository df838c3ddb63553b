namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that copies the purchase order's phone to the vendor when the order has one
	/// and it differs from the vendor's.
	/// </summary>
	public class VendorInformationUpdatedPhone : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedPhone _Instance = new VendorInformationUpdatedPhone();

		private VendorInformationUpdatedPhone() { }

		public static VendorInformationUpdatedPhone Instance
		{
			get { return VendorInformationUpdatedPhone._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// Both sides are trimmed before comparing, so trailing spaces alone never trigger an
			// update; v.Phone must be non-null for Trim.
			return (!Util.IsEmpty(po.Phone)) && po.Phone.Trim() != v.Phone.Trim();
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.Phone = po.Phone;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Phone");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.phone"; }
		}
	}
}
