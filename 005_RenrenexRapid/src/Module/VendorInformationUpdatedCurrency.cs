namespace Renrenex.Rapid.Module
{
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that offers to set the vendor's currency to the purchase order's currency.
	/// </summary>
	public class VendorInformationUpdatedCurrency : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedCurrency _Instance = new VendorInformationUpdatedCurrency();

		private VendorInformationUpdatedCurrency() { }

		public static VendorInformationUpdatedCurrency Instance
		{
			get { return VendorInformationUpdatedCurrency._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// Only an id that Util.IsValidId accepts counts, so an order without a valid currency
			// never overwrites the vendor's; otherwise any difference is an update.
			return Util.IsValidId(po.CurrencyId) && po.CurrencyId != v.CurrencyId;
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			v.CurrencyId = po.CurrencyId;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Currency");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.currency"; }
		}
	}
}
