/*
 * Supplies the shared reference-list screen with the columns of a taxing scheme and with the calls
 * that load, create and save the list of them.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the taxing schemes of orders: the names and rates of the two taxes.
	/// </summary>
	public class FmOrderTaxCode : FmReferenceList
	{
		public FmOrderTaxCode()
			: base("Taxing Schemes")
		{
			AddTextColumn("Name", "Name", 120);
			AddTextColumn("Tax1Name", "Tax 1 Name", 70);
			AddTextColumn("Tax1Rate", "Tax 1 Rate", 60);
			AddTextColumn("Tax2Name", "Tax 2 Name", 70);
			AddTextColumn("Tax2Rate", "Tax 2 Rate", 60);
			AddCheckColumn("CalculateTax2OnTax1", "Compound", 55);
			AddCheckColumn("TaxOnShipping", "Tax Shipping", 55);
			AddCheckColumn("IsActive", "Active", 45);
		}

		protected override object LoadList()
		{
			return OrderTaxCodeEditableList.GetOrderTaxCodeEditableList();
		}

		protected override object NewList()
		{
			return OrderTaxCodeEditableList.NewOrderTaxCodeEditableList();
		}

		protected override object SaveList(object list)
		{
			// A clone of the bound list is saved and the saved list is returned to the base
			// screen. The cache is refreshed only after Save returns, so a save that throws leaves
			// the cache as it was.
			OrderTaxCodeEditableList saved = ((OrderTaxCodeEditableList)list).Clone().Save();
			OrderTaxCodeCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
