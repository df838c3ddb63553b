using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Makes and edits the tax codes of products: which of the two order taxes apply to a product.
	/// </summary>
	public class FmProductTaxCode : FmReferenceList
	{
		public FmProductTaxCode()
			: base("Product Tax Codes")
		{
			AddTextColumn("Name", "Name", 180);
			AddTextColumn("Code", "Code", 90);
			AddCheckColumn("Tax1Applicable", "Tax 1", 60);
			AddCheckColumn("Tax2Applicable", "Tax 2", 60);
			AddCheckColumn("IsActive", "Active", 60);
		}

		protected override object LoadList()
		{
			return ItemTaxCodeEditableList.GetItemTaxCodeEditableList();
		}

		protected override object NewList()
		{
			return ItemTaxCodeEditableList.NewItemTaxCodeEditableList();
		}

		protected override object SaveList(object list)
		{
			ItemTaxCodeEditableList saved = ((ItemTaxCodeEditableList)list).Clone().Save();
			ItemTaxCodeCacheListManager.Instance.UpdateCache();
			return saved;
		}
	}
}
