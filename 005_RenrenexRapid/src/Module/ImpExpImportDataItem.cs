/*
 * Seeds the defaults of an imported item row before any cells are applied: a stocked product type,
 * a default category, a tax code and active status.
 */
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// A component-based class which inherits
	/// from a generated class.
	/// </summary>
	/// <remarks>
	/// If you add code to any of the pregenerated code, must
    /// delete IT/Renrenex/temp/__gen.update before running
    /// the generator again, or else your changes will be 
    /// overwritten
	/// </remarks>
	public class ImpExpImportDataItem : GenImpExpImportDataItem
	{
        public ImpExpImportDataItem()
        {
        }

		/// <summary>
		/// The base defaults are applied first, and the assignments below then override them.
		/// </summary>
		protected override void SetDefaultValues()
		{
			base.SetDefaultValues();

			//Item type
			_ItemType = (int)(EnumItemType.Enums.StockedProduct);

			//categroy id
			_CategoryId = GetDefaultCategoryId();

			//tax code
			if (GlobalDefaults.Instance.DefaultItemTaxCodeId != null)
				_ItemTaxCodeId = GlobalDefaults.Instance.DefaultItemTaxCodeId.Value;
			else if (ItemTaxCodeCacheListManager.Instance.Cache.Count > 0)
				_ItemTaxCodeId = ItemTaxCodeCacheListManager.Instance.Cache[0].ItemTaxCodeId;
			// If neither the global default nor the first cached tax code yielded a positive id,
			// the standard Taxable code is used.
			if (_ItemTaxCodeId <= 0)
			{
				_ItemTaxCodeId = (int)Renrenex.Rapid.Base.StandardId.ItemTaxCode.Taxable;
			}

			//is active
			_IsActive = true;

		}

		/// <summary>
		/// Uses the category's own default when it is positive, otherwise the standard General
		/// category.
		/// </summary>
		private int GetDefaultCategoryId()
		{
			int id = Category.GetDefaultCategoryId();
			if (id > 0)
                return id;
			return (int)Renrenex.Rapid.Base.StandardId.InventoryCategory.General;
		}
    }
}
