namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that pushes the purchase order's contact name onto the vendor when the
	/// order has one and it differs from the vendor's.
	/// </summary>
	public class VendorInformationUpdatedContact : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedContact _Instance = new VendorInformationUpdatedContact();

		private VendorInformationUpdatedContact() { }

		public static VendorInformationUpdatedContact Instance
		{
			get { return VendorInformationUpdatedContact._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// Util.IsEmpty checks only the order's side, and the names are compared after
			// trimming; UpdateToVendor then stores the untrimmed order value.
			return (!Util.IsEmpty(po.ContactName)) && po.ContactName.Trim() != v.ContactName.Trim();
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.ContactName = po.ContactName;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Contact Name");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.contact"; }
		}
	}
}
