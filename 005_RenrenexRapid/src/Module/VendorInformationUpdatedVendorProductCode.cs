namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that copies vendor item codes from purchase order lines into the vendor's
	/// item list when they are new or changed. Both IsUpdated and UpdateToVendor recompute the
	/// result through GetUpdatedProductCodes.
	/// </summary>
	public class VendorInformationUpdatedVendorProductCode : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedVendorProductCode _Instance
			= new VendorInformationUpdatedVendorProductCode();

		private VendorInformationUpdatedVendorProductCode() { }

		public static VendorInformationUpdatedVendorProductCode Instance
		{
			get { return VendorInformationUpdatedVendorProductCode._Instance; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Maps product id to code for each product whose lines give a single code that is
		/// non-empty and, after trimming, missing from or different from the vendor's code.
		/// Example: lines for A with "X1" and "X2" drop A, and an existing " B7" matches an order
		/// "B7" after trimming, so B is not updated.
		/// </summary>
		private Dictionary<int, string> GetUpdatedProductCodes(PurchaseOrder po, Vendor v)
		{
			var counter = new Dictionary<int, HashedSet<string>>();
			foreach(var line in po.PurchaseOrderLineList)
			{
				if(!counter.ContainsKey(line.ProdId))
					counter[line.ProdId] = new HashedSet<string>();
				counter[line.ProdId].Add(line.VendorItemCode);
			}
			var poItems = from x in po.PurchaseOrderLineList
						  where counter.ContainsKey(x.ProdId) && counter[x.ProdId].Count == 1
						  select x;
			var existingProductCodes = v.VendorItemList.GetVendorProductCodeMapping();
			return (from x in poItems
				   where !string.IsNullOrEmpty(x.VendorItemCode)
					&& (!existingProductCodes.ContainsKey(x.ProdId) || existingProductCodes[x.ProdId].Trim() != x.VendorItemCode.Trim())
				   group x by x.ProdId into g
					select g).ToDictionary(x => x.Key, x => x.First().VendorItemCode);
		}

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			return GetUpdatedProductCodes(po, v).Any();
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			var vpc = GetUpdatedProductCodes(po, v);
			foreach(int prodId in vpc.Keys)
			{
				v.VendorItemList.SetVendorItemCode(prodId, vpc[prodId]);
			}
		}

		public override string DisplayText
		{
			get { return LanguageHelper.GetResource("Vendor Product Code"); }
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.vendorproductcode"; }
		}

		#endregion
	}
}
