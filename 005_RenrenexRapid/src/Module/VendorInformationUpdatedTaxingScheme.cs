namespace Renrenex.Rapid.Module
{
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that sets the vendor's default taxing scheme from the purchase order's tax
	/// code.
	/// </summary>
	public class VendorInformationUpdatedTaxingScheme : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedTaxingScheme _Instance = new VendorInformationUpdatedTaxingScheme();

		private VendorInformationUpdatedTaxingScheme() { }

		public static VendorInformationUpdatedTaxingScheme Instance
		{
			get { return VendorInformationUpdatedTaxingScheme._Instance; }
		}

		#endregion
		
		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// The last test keeps a vendor with no default from being flagged when the order
			// simply used the global default. With the vendor's default null and the global
			// default 3, order code 3 is not an update but 4 is; a vendor whose default is 2 is
			// updated by 3.
			return Util.IsValidId(po.OrderTaxCodeId) 
				&& po.OrderTaxCodeId != v.DefaultOrderTaxCodeId
				&& (v.DefaultOrderTaxCodeId != null || po.OrderTaxCodeId != GlobalDefaults.Instance.DefaultOrderTaxCodeId);
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.DefaultOrderTaxCodeId = po.OrderTaxCodeId;
		}

		public override string DisplayText
		{
			get { return LanguageHelper.GetResource("Default Taxing Scheme"); }
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.taxingscheme"; }
		}
	}
}
