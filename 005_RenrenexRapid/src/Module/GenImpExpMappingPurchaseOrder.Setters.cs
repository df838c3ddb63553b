/*
 * Maps raw text from import columns onto the properties of a new purchase order import entity,
 * with one overridable setter per column. Text columns are copied as they are. Boolean columns use
 * Boolean.TryParse. Quantity, price, subtotal and discount columns go through ImpExpHelper
 * parsers, which receive the currency ids from GetCandidateCurrencies. When a parse fails, the
 * setter leaves the property as it was and records nothing on the import result.
 */
using System;
using System.Collections.Generic;
using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
	{
		#region Import Methods

		/// <summary>
		/// Boolean.TryParse accepts only "true" or "false" in any case, with optional surrounding
		/// whitespace. Input such as "1", "yes" or an empty cell fails, so CalculateTax2OnTax1
		/// keeps the value it already had.
		/// </summary>
		protected virtual void SetCalculateTax2OnTax1(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(System.Boolean); if (System.Boolean.TryParse(rawData, out outputValue)) { newEntity.CalculateTax2OnTax1 = outputValue; }
		}

		/// <summary>
		/// Copied verbatim with no trimming or null check, so an empty cell overwrites any earlier
		/// Tax1Name with an empty string.
		/// </summary>
		protected virtual void SetTax1Name(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.Tax1Name = rawData;
		}

		protected virtual void SetTax2Name(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.Tax2Name = rawData;
		}

		/// <summary>
		/// Follows the same parse rule as SetCalculateTax2OnTax1: "TRUE" sets true, while "Y"
		/// leaves TaxOnShipping unchanged.
		/// </summary>
		protected virtual void SetTaxOnShipping(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(System.Boolean); if (System.Boolean.TryParse(rawData, out outputValue)) { newEntity.TaxOnShipping = outputValue; }
		}

		protected virtual void SetItemName(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.ItemName = rawData;
		}

		protected virtual void SetItemDescription(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.ItemDescription = rawData;
		}

		/// <summary>
		/// The decimal parse gets the candidate currency ids for this entity pair. On failure
		/// ItemQuantity is not touched, so a malformed value and a blank cell both keep the earlier
		/// quantity.
		/// </summary>
		protected virtual void SetItemQuantity(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(System.Decimal);
			if (ImpExpHelper.TryParseDecimal(rawData, out outputValue,
				this.GetCandidateCurrencies(newEntity, oldEntity))
			)
			{ newEntity.ItemQuantity = outputValue; }
		}

		/// <summary>
		/// Stored as free text; nothing here checks it against any list of units.
		/// </summary>
		protected virtual void SetItemQuantityUoM(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.ItemQuantityUoM = rawData;
		}

		/// <summary>
		/// Parsed the same way as SetItemQuantity, so overriding GetCandidateCurrencies changes how
		/// unit prices are parsed too.
		/// </summary>
		protected virtual void SetItemUnitPrice(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(System.Decimal);
			if (ImpExpHelper.TryParseDecimal(rawData, out outputValue,
				this.GetCandidateCurrencies(newEntity, oldEntity))
			)
			{ newEntity.ItemUnitPrice = outputValue; }
		}

		/// <summary>
		/// The raw value is parsed into a PercentOrFixedAmountStruct using the same candidate
		/// currencies. A failed parse keeps the previous ItemDiscount.
		/// </summary>
		protected virtual void SetItemDiscount(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(PercentOrFixedAmountStruct);
			if (ImpExpHelper.TryParsePercentOrFixedAmountStruct(rawData, out outputValue,
				this.GetCandidateCurrencies(newEntity, oldEntity))
			)
			{ newEntity.ItemDiscount = outputValue; }
		}

		protected virtual void SetItemVendorItemCode(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.ItemVendorItemCode = rawData;
		}

		/// <summary>
		/// Takes the subtotal from the column itself rather than working it out from quantity and
		/// unit price, so an imported subtotal can disagree with them.
		/// </summary>
		protected virtual void SetItemSubtotal(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			var outputValue = default(System.Decimal);
			if (ImpExpHelper.TryParseDecimal(rawData, out outputValue,
				this.GetCandidateCurrencies(newEntity, oldEntity))
			)
			{ newEntity.ItemSubtotal = outputValue; }
		}

		/// <summary>
		/// Custom1 to Custom3 are each copied as plain text with no conversion.
		/// </summary>
		protected virtual void SetCustom1(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.Custom1 = rawData;
		}

		protected virtual void SetCustom2(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.Custom2 = rawData;
		}

		protected virtual void SetCustom3(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
			newEntity.Custom3 = rawData;
		}

		/// <summary>
		/// Called once per decimal or discount setter, and each time it gives those parsers the ids
		/// to try. This base version returns a new empty array, so the parsers get no candidates
		/// unless a subclass overrides it, for example to read ids from newEntity or oldEntity.
		/// </summary>
		protected virtual IEnumerable<System.Int32> GetCandidateCurrencies(ImpExpImportDataPurchaseOrder newEntity, ImpExpImportDataPurchaseOrder oldEntity)
		{
			return new int[] { };
		}

		/// <summary>
		/// Perform required mappings after final entity processing is complete
		/// This includes items such as overriding values AFTER final entity processing,
		///  or updating other objects based on any imported data.
		/// </summary>
		/// <param name="entityList">List of all unsaved entities imported. Make sure not to remove anything so number of items will still match number of imported lines,
		///   as this list is used to determine what lines had unsuccessful imports</param>
		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataPurchaseOrder> entityList)
		{
		}

		#endregion
	}
}
