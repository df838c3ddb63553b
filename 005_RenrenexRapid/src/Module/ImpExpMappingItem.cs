/*
 * Maps imported item rows onto item records by overriding hooks of a generic mapping base. Costing
 * method, item type and unit-of-measure ratios are converted on the spot. Category, default
 * location, tax code and last vendor text is only trimmed and grouped with the rows that cite it.
 * UpdateMappingsAfterFinishEachRow then hands those groups to helper import routines by reference,
 * so the setters must have run for a row before that hook can process its codes.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Lib = Renrenex.Rapid.Module;
using Renrenex;
using System.Linq;
namespace Renrenex.Rapid.Module {
	public class ImpExpMappingItem : GenImpExpMappingItem {
		#region Cached Data from import to store raw and deal with after
		/// <summary>
		/// All four caches share one shape: the key is a trimmed raw code, and the value lists
		/// every row entity that named it. The ignore-case comparer makes "Tools" and "TOOLS" a
		/// single group holding both rows.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataItem>> rawCategory = new Dictionary<string, List<ImpExpImportDataItem>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataItem>> rawDefaultLocation = new Dictionary<string, List<ImpExpImportDataItem>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataItem>> rawLastVendor = new Dictionary<string, List<ImpExpImportDataItem>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataItem>> rawItemTaxCode = new Dictionary<string, List<ImpExpImportDataItem>>(StringComparer.InvariantCultureIgnoreCase);
		#endregion
		#region GetCandidateCurrencies
		/// <summary>
		/// Offers the company currency, the default pricing scheme's currency and the last vendor's
		/// currency, using the company currency when the vendor lookup yields null. Distinct drops
		/// repeats, so if all three resolve to id 1 the result is just {1}.
		/// </summary>
		protected override IEnumerable<int> GetCandidateCurrencies (ImpExpImportDataItem newEntity, ImpExpImportDataItem oldEntity) {
			return new int[] {
				CompanyPreferences.Instance.CurrencyId,
				PricingSchemeCacheListManager.Instance.GetCurrencyId(GlobalDefaults.Instance.DefaultPricingSchemeId),
				VendorListCacheListManager.Instance.GetCurrencyId(newEntity.LastVendorId) ?? CompanyPreferences.Instance.CurrencyId
			}.Distinct();
		}
		#endregion
		/// <summary>
		/// Supplies the column heading expected for a property. For example, SoUomRatio gives
		/// "SalesUomRatio1" and PoUomRatioStd gives "PurchasingUomRatio2". The three cost
		/// properties get null, and every unlisted name defers to the base class.
		/// </summary>
		protected override string GetDefaultHeading (string propertyName) {
			switch (propertyName) {
				case "ManualCost":
					return "ManualCost";
				case "Uom":
					return "Uom";
				case "SoUomName":
					return "SalesUom";
				case "SoUomRatio":
					return "SalesUomRatio1";
				case "SoUomRatioStd":
					return "SalesUomRatio2";
				case "PoUomName":
					return "PurchasingUom";
				case "PoUomRatio":
					return "PurchasingUomRatio1";
				case "PoUomRatioStd":
					return "PurchasingUomRatio2";
				case "MovingAverageCost":
					return null;
				case "LastPurchaseCost":
					return null;
				case "LastPurchasePrice":
					return null;
				case "VendorItemCode":
					return "VendorProductCode";
				default:
					return base.GetDefaultHeading(propertyName);
			}
		}
		#region set data
		protected override void SetCostingMethod (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData,
		        ImpExpImportDataItem oldEntity) {
			// Text that matches no costing method yields no value, so CostingMethod keeps whatever
			// newEntity already held.
			int? val = EnumDisplay.GetEnumValue(EnumCostingMethod.List, rawData);
			if (val.HasValue) {
				newEntity.CostingMethod = val.Value;
			}
		}
		/// <summary>
		/// Prefix checks use culture-sensitive, case-insensitive comparison. For example, "Service"
		/// gives Service and "Non-inventory" gives UnstockedProduct, while "Stocked" matches no
		/// prefix and is not numeric, so it ends as StockedProduct.
		/// </summary>
		protected override void SetItemType (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity) {
			// Prefix tests run in order, so "se..." maps to Service before any other check;
			// "un..." is treated the same as "non..." and both become UnstockedProduct.
			if (rawData.StartsWith("se", StringComparison.CurrentCultureIgnoreCase)) {
				newEntity.ItemType = (int) EnumItemType.Enums.Service;
				return;
			}
			if (rawData.StartsWith("non", StringComparison.CurrentCultureIgnoreCase)) {
				newEntity.ItemType = (int) EnumItemType.Enums.UnstockedProduct;
				return;
			}
			if (rawData.StartsWith("un", StringComparison.CurrentCultureIgnoreCase)) {
				newEntity.ItemType = (int) EnumItemType.Enums.UnstockedProduct;
				return;
			}
			int i;
			// A numeric value matching UnstockedProduct or Service is kept; any other number, and
			// any text that matched no prefix, falls back to StockedProduct.
			if (Int32.TryParse(rawData, out i)) {
				if (i == (int) EnumItemType.Enums.UnstockedProduct) {
					newEntity.ItemType = (int) EnumItemType.Enums.UnstockedProduct;
					return;
				}
				if (i == (int) EnumItemType.Enums.Service) {
					newEntity.ItemType = (int) EnumItemType.Enums.Service;
					return;
				}
				newEntity.ItemType = (int) EnumItemType.Enums.StockedProduct; return;
			}
			newEntity.ItemType = (int) EnumItemType.Enums.StockedProduct;
		}
		//raw code to be add into cache
		protected override void SetCategoryId (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity) {
			// Blank or whitespace-only input is ignored, leaving CategoryId as it was. A repeated
			// code appends the row to the existing list instead of adding a new key.
			string rawCode = rawData.Trim();
			if (rawCode != string.Empty) {
				if (!rawCategory.ContainsKey(rawCode)) {
					rawCategory.Add(rawCode, new List<ImpExpImportDataItem>());
				}
				rawCategory[rawCode].Add(newEntity);
			}
		}
		/// <summary>
		/// Follows the same grouping rule as SetCategoryId, but fills the default-location cache.
		/// </summary>
		protected override void SetDefaultLocationId (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, ImpExpImportDataItem newEntity, string rawData, ImpExpImportDataItem oldEntity) {
			string rawCode = rawData.Trim();
			if (rawCode != string.Empty) {
				if (!rawDefaultLocation.ContainsKey(rawCode)) {
					rawDefaultLocation.Add(rawCode, new List<ImpExpImportDataItem>());
				}
				rawDefaultLocation[rawCode].Add(newEntity);
			}
		}
		/// <summary>
		/// Follows the same grouping rule as SetCategoryId, but fills the tax-code cache.
		/// </summary>
		protected override void SetItemTaxCodeId (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			string rawCode = rawData.Trim();
			if (rawCode != string.Empty) {
				if (!rawItemTaxCode.ContainsKey(rawCode)) {
					rawItemTaxCode.Add(rawCode, new List<ImpExpImportDataItem>());
				}
				rawItemTaxCode[rawCode].Add(newEntity);
			}
		}
		/// <summary>
		/// Follows the same grouping rule as SetCategoryId, but fills the last-vendor cache.
		/// GetCandidateCurrencies reads LastVendorId directly from the entity.
		/// </summary>
		protected override void SetLastVendorId (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			string rawCode = rawData.Trim();
			if (rawCode != string.Empty) {
				if (!rawLastVendor.ContainsKey(rawCode)) {
					rawLastVendor.Add(rawCode, new List<ImpExpImportDataItem>());
				}
				rawLastVendor[rawCode].Add(newEntity);
			}
		}
		/// <summary>
		/// The base class parses the value first, and a result of 0 is then raised to 1, so a
		/// stored ratio is never zero. For example, 0 becomes 1 while 12 stays 12. The three ratio
		/// setters below apply the same rule.
		/// </summary>
		protected override void SetSoUomRatio (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			base.SetSoUomRatio(import, newEntity, rawData, oldEntity);
			if (newEntity.SoUomRatio == 0) {
				newEntity.SoUomRatio = 1;
			}
		}
		protected override void SetSoUomRatioStd (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			base.SetSoUomRatioStd(import, newEntity, rawData, oldEntity);
			if (newEntity.SoUomRatioStd == 0) {
				newEntity.SoUomRatioStd = 1;
			}
		}
		protected override void SetPoUomRatio (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			base.SetPoUomRatio(import, newEntity, rawData, oldEntity);
			if (newEntity.PoUomRatio == 0) {
				newEntity.PoUomRatio = 1;
			}
		}
		protected override void SetPoUomRatioStd (Renrenex.Rapid.Module.ImpExpManager.IImportResult import, Lib.ImpExpImportDataItem newEntity, string rawData, Lib.ImpExpImportDataItem oldEntity) {
			base.SetPoUomRatioStd(import, newEntity, rawData, oldEntity);
			if (newEntity.PoUomRatioStd == 0) {
				newEntity.PoUomRatioStd = 1;
			}
		}
		#endregion 

		/// <summary>
		/// Resolves the cached codes in a fixed order: categories, locations, tax codes, then
		/// vendors. Each helper receives its dictionary by ref and so may replace the instance this
		/// class holds.
		/// </summary>
		protected override void UpdateMappingsAfterFinishEachRow (List<ImpExpImportDataItem> entityList) {
			ImpExpHelper.ImportCategory(ref rawCategory);
			ImpExpHelper.ImportLocation(ref rawDefaultLocation);
			ImpExpHelper.ImportItemTaxCode(ref rawItemTaxCode);
			ImpExpHelper.ImportPrefVend(ref rawLastVendor);
		}
	}
}
