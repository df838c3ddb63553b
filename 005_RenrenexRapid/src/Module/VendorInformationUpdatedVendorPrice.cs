namespace Renrenex.Rapid.Module
{
	using System.Collections.Generic;
	using System.Linq;
	using Renrenex.Rapid.Base;
	
	/// <summary>
	/// Singleton option that writes order line unit prices that are new to the vendor into the
	/// vendor's item list. Both IsUpdated and UpdateToVendor recompute the result through
	/// GetUpdatedPrices.
	/// </summary>
	public class VendorInformationUpdatedVendorPrice : InformationUpdatedBase, IVendorInformationUpdated
	{
		#region Constructors

		private static readonly VendorInformationUpdatedVendorPrice _Instance = new VendorInformationUpdatedVendorPrice();

		private VendorInformationUpdatedVendorPrice() { }

		public static VendorInformationUpdatedVendorPrice Instance
		{
			get { return VendorInformationUpdatedVendorPrice._Instance; }
		}

		#endregion

		/// <summary>
		/// Returns product id to price for each product whose lines give a single price that is not
		/// empty and is missing from, or different from, the vendor's mapping. Example: lines A at
		/// 5.00, A at 6.00 and B at 2.00, with the vendor already at 2.00 for B, give an empty
		/// result, because A has two prices and B is unchanged.
		/// </summary>
		private Dictionary<int, decimal> GetUpdatedPrices(PurchaseOrder po, Vendor v)
		{
			var counter = new Dictionary<int, HashedSet<decimal>>();
			foreach(var line in po.PurchaseOrderLineList)
			{
				if(!counter.ContainsKey(line.ProdId))
					counter[line.ProdId] = new HashedSet<decimal>();
				counter[line.ProdId].Add(line.UnitPrice);
			}
			var poItems = from x in po.PurchaseOrderLineList
						  where counter.ContainsKey(x.ProdId) && counter[x.ProdId].Count == 1
						  select x;
			var existingProductPrices = v.VendorItemList.GetVendorProductPriceMapping();
			// Grouping by product leaves one key per product, so ToDictionary never meets a
			// duplicate key even when a product appears on several lines.
			return (from x in poItems
					where !Util.IsEmpty(x.UnitPrice)
						&& (!existingProductPrices.ContainsKey(x.ProdId) || existingProductPrices[x.ProdId] != x.UnitPrice)
					group x by x.ProdId into g
					select g).ToDictionary(x => x.Key, x => x.First().UnitPrice);
		}

		public bool IsUpdated(PurchaseOrder po, Vendor v)
		{
			return GetUpdatedPrices(po, v).Any();
		}

		public void UpdateToVendor(PurchaseOrder po, Vendor v)
		{
			var pp = GetUpdatedPrices(po, v);
			foreach(int prodId in pp.Keys)
			{
				v.VendorItemList.SetVendorPrice(prodId, pp[prodId]);
			}
		}

		public override string DisplayText
		{
			get { return LanguageHelper.GetResource("Vendor Price"); }
		}

		protected override string PreferenceAttributeKeyBase
		{
			get { return "purchaseorder.updatevendor.vendorprice"; }
		}
	}
}
