/*
 * Maps spreadsheet columns onto BOM import rows and resolves item names in bulk rather than row by
 * row. While a row is read, its finished and component item names are not set on the row; instead,
 * the row is filed under that name in a name-to-rows dictionary. UpdateMappingsAfterFinishEachRow
 * then validates the collected finished names and passes both dictionaries to
 * ImpExpHelper.ImportItemBom.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	public class ImpExpMappingBom : GenImpExpMappingBom
	{
		/// <summary>
		/// Keys compare case-insensitively, so "Widget" and "WIDGET" share one list of rows.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataBom>> rawFinishedItems = new Dictionary<string, List<ImpExpImportDataBom>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataBom>> rawComponentItems = new Dictionary<string, List<ImpExpImportDataBom>>(StringComparer.InvariantCultureIgnoreCase);

		protected override string GetDefaultHeading(string propertyName)
		{
			switch(propertyName)
			{
				case "FinishedProdId":					return "FinishedItem";
				case "ComponentProdId":					return "ComponentItem";
				case "ComponentQuantity":				return "Quantity";

				default:
					return base.GetDefaultHeading(propertyName);
			}
		}

		/// <summary>
		/// A blank finished name is still collected under the empty key after trimming, and
		/// ValidateFinishedItems later rejects it with an error.
		/// </summary>
		protected override void SetFinishedProdId(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string rawData, ImpExpImportDataBom oldEntity)
		{
			string uniqueVendorName = rawData.Trim() ?? string.Empty;
			if(!rawFinishedItems.ContainsKey(uniqueVendorName))
				rawFinishedItems.Add(uniqueVendorName, new List<ImpExpImportDataBom>());
			rawFinishedItems[uniqueVendorName].Add(newEntity);
		}

		protected override void SetComponentProdId(ImpExpManager.IImportResult import, ImpExpImportDataBom newEntity, string rawData, ImpExpImportDataBom oldEntity)
		{
			// A blank component name sets ComponentProdId to 0 directly and is not collected for
			// name lookup.
			string uniqueVendorName = rawData.Trim();
			if(string.IsNullOrEmpty(uniqueVendorName))
				newEntity.ComponentProdId = 0;
			else
			{
				if(!rawComponentItems.ContainsKey(uniqueVendorName))
					rawComponentItems.Add(uniqueVendorName, new List<ImpExpImportDataBom>());
				rawComponentItems[uniqueVendorName].Add(newEntity);
			}
		}

		protected override void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataBom> entityList)
		{
			ValidateFinishedItems(rawFinishedItems.Keys);
			ValidateComponentItems(rawComponentItems.Keys);

			ImpExpHelper.ImportItemBom(ref rawFinishedItems, ref rawComponentItems);
		}

		/// <summary>
		/// Throws as soon as it meets an empty name. Otherwise, it gathers every cached name whose
		/// item type is not stocked product and throws once with all of them listed. Names not
		/// found in the cache pass this check.
		/// </summary>
		protected void ValidateFinishedItems(IEnumerable<string> items)
		{
			var invalidItems = new List<string>();
			foreach(var item in items)
			{
				if(String.IsNullOrEmpty(item))
					throw new Base.OperationException("Error importing Bill of Materials", "Cannot import an empty finished item name");

				var cachedItem = ItemCacheListManager.Instance.GetItemByName(item);
				if(cachedItem != null && cachedItem.ItemType != (int)EnumItemType.Enums.StockedProduct)
					invalidItems.Add(item);
			}

			if(invalidItems.Count > 0)
				throw new Base.OperationException("Some items could not be identified", "Only stocked products can have bills of materials.  The following products have the wrong type: " +
					string.Join(", ", invalidItems.ToArray()));
		}

		protected void ValidateComponentItems(IEnumerable<string> items)
		{
		}
	}
}
