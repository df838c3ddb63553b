namespace Renrenex.Rapid.Module
{
	using System;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that compares a purchase order's carrier with the vendor's default carrier
	/// and copies it over when the two differ.
	/// </summary>
	public class VendorInformationUpdatedCarrier : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedCarrier _Instance = new VendorInformationUpdatedCarrier();

		private VendorInformationUpdatedCarrier() { }

		public static VendorInformationUpdatedCarrier Instance
		{
			get { return VendorInformationUpdatedCarrier._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// A blank carrier on the order is never an update, so an empty field cannot clear the
			// vendor's default.
			if(string.IsNullOrEmpty(po.Carrier))
				return false;

			// Both sides are trimmed and compared case-sensitively, so "UPS " matches "UPS" but
			// "ups" does not; v.DefaultCarrier must be non-null for Trim.
			return po.Carrier.Trim() != v.DefaultCarrier.Trim();
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.DefaultCarrier = po.Carrier;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Default Carrier");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.carrier"; }
		}
	}
}
