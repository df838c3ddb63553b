/*
 * Supplies the shared reference-list screen with the pricing-scheme columns and the calls that
 * load, create and save the list.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the pricing schemes, each with the currency its prices are in.
	/// </summary>
	public class FmPricingScheme : FmReferenceList
	{
		public FmPricingScheme()
			: base("Pricing Schemes")
		{
			AddTextColumn("Name", "Name", 260);
			// The currency cell shows a currency's Description but stores its CurrencyId.
			AddComboColumn("CurrencyId", "Currency", 150, CurrencyCacheListManager.Instance.Cache, "Description", "CurrencyId");
			AddCheckColumn("IsActive", "Active", 70);
		}

		protected override object LoadList()
		{
			return PricingSchemeEditableList.GetPricingSchemeEditableList();
		}

		protected override object NewList()
		{
			return PricingSchemeEditableList.NewPricingSchemeEditableList();
		}

		protected override object SaveList(object list)
		{
			PricingSchemeEditableList saved = ((PricingSchemeEditableList)list).Clone().Save();
			// Refreshed after saving so readers of the scheme cache, such as the price
			// adjustment's combo box, pick up the changes.
			PricingSchemeCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
