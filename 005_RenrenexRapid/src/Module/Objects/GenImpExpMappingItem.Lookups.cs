using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the fields whose cell text names another record or an enum value. The text has
	/// to be resolved to an id first, which is left to ImpExpMappingItem; here they do nothing.
	/// </summary>
	public partial class GenImpExpMappingItem
	{
		protected virtual void SetItemType(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}

		protected virtual void SetCategoryId(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}

		protected virtual void SetDefaultLocationId(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}

		protected virtual void SetItemTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}

		protected virtual void SetLastVendorId(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}

		protected virtual void SetCostingMethod(ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity)
		{
		}
	}
}
