namespace Renrenex.Rapid.Module
{
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that sets the vendor's default payment terms from the purchase order's
	/// terms.
	/// </summary>
	public class VendorInformationUpdatedTerms : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedTerms _Instance = new VendorInformationUpdatedTerms();

		private VendorInformationUpdatedTerms() { }

		public static VendorInformationUpdatedTerms Instance
		{
			get { return VendorInformationUpdatedTerms._Instance; }
		}

		#endregion

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			// An order id that Util.IsValidId rejects is never an update; any valid id that
			// differs from the vendor's default is.
			return Util.IsValidId(po.PaymentTermsId) && po.PaymentTermsId != v.DefaultPaymentTermsId;
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			// Unlike the taxing scheme option, no global default is consulted here.
			v.DefaultPaymentTermsId = po.PaymentTermsId;
		}

		public override string DisplayText
		{
			get {return LanguageHelper.GetResource("Payment Terms");}
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.terms"; }
		}
	}
}
