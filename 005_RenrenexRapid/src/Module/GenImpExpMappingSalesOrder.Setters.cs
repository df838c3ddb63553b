/*
 * Maps raw string cells from a sales-order import row onto the typed properties of the entity
 * being built. Each setter handles one column and writes only to newEntity. Text columns are
 * copied straight across. Numeric, boolean and discount columns are parsed first and written only
 * when parsing succeeds. Every decimal and discount parse gets its currency hints from
 * GetCandidateCurrencies, so overriding that one method changes how all those columns are read.
 */
using System;
using System.Collections.Generic;


namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingSalesOrder : IImpExpMapping
	{

		/// <summary>
		/// Text setters like this one assign rawData verbatim, with no trimming or validation, so
		/// an empty or null cell overwrites whatever the property held.
		/// </summary>
		protected virtual void SetSalesRep(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.SalesRep = rawData;
		}
		protected virtual void SetPaymentMethod(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.PaymentMethod = rawData;
		}
		protected virtual void SetTax1Rate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			decimal tempDec = 0.0M;
			// If parsing fails, Tax1Rate keeps its previous value rather than being reset to zero.
			// The currency hints come from GetCandidateCurrencies, which supplies none unless
			// overridden.
			if (ImpExpHelper.TryParseDecimal(rawData, out tempDec, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.Tax1Rate = tempDec;
		}
		protected virtual void SetTax2Rate(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			decimal tempDec = 0.0M;
			if (ImpExpHelper.TryParseDecimal(rawData, out tempDec, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.Tax2Rate = tempDec;
		}
		protected virtual void SetCalculateTax2OnTax1(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			bool tempValue = false;
			// Boolean.TryParse accepts only "true" or "false" in any letter case, with optional
			// surrounding whitespace. Input such as "1", "yes" or null fails, leaving
			// CalculateTax2OnTax1 unchanged.
			if (Boolean.TryParse(rawData, out tempValue))
				newEntity.CalculateTax2OnTax1 = tempValue;
		}
		protected virtual void SetTax1Name(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.Tax1Name = rawData;
		}
		protected virtual void SetTax2Name(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.Tax2Name = rawData;
		}
		protected virtual void SetTaxOnShipping(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			bool tempValue = false;
			if (Boolean.TryParse(rawData, out tempValue))
				newEntity.TaxOnShipping = tempValue;
		}
		protected virtual void SetItemName(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.ItemName = rawData;
		}
		protected virtual void SetItemDescription(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.ItemDescription = rawData;
		}
		protected virtual void SetItemQuantity(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			decimal tempDec = 0.0M;
			// Quantity goes through the same currency-aware decimal parser as the prices, so it
			// receives the same currency hints.
			if (ImpExpHelper.TryParseDecimal(rawData, out tempDec, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.ItemQuantity = tempDec;
		}
		protected virtual void SetItemQuantityUoM(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.ItemQuantityUoM = rawData;
		}
		protected virtual void SetItemUnitPrice(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			decimal tempDec = 0.0M;
			if (ImpExpHelper.TryParseDecimal(rawData, out tempDec, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.ItemUnitPrice = tempDec;
		}
		protected virtual void SetItemDiscount(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			Rapid.Base.PercentOrFixedAmountStruct tempStruct = default(Rapid.Base.PercentOrFixedAmountStruct);
			// The discount cell is parsed into a percent-or-fixed-amount struct. On failure
			// ItemDiscount is left as it was and the default struct is discarded.
			if (ImpExpHelper.TryParsePercentOrFixedAmountStruct(rawData, out tempStruct, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.ItemDiscount = tempStruct;
		}
		protected virtual void SetItemSubtotal(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			decimal tempDec = 0.0M;
			// The subtotal is taken from the cell as given and is not computed from quantity, unit
			// price or discount here.
			if (ImpExpHelper.TryParseDecimal(rawData, out tempDec, GetCandidateCurrencies(newEntity, oldEntity)))
				newEntity.ItemSubtotal = tempDec;
		}
		protected virtual void SetCustom1(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.Custom1 = rawData;
		}
		protected virtual void SetCustom2(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.Custom2 = rawData;
		}
		protected virtual void SetCustom3(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData,
			ImpExpImportDataSalesOrder oldEntity)
		{
			newEntity.Custom3 = rawData;
		}

		/// <summary>
		/// Creates a new empty array on each call, so by default the parsers get no candidate
		/// currencies. Overrides may derive candidates from either entity.
		/// </summary>
		protected virtual IEnumerable<int> GetCandidateCurrencies(ImpExpImportDataSalesOrder newEntity, ImpExpImportDataSalesOrder oldEntity)
		{
			return new int[] { };
		}


		/// <summary>
		/// Empty by default. An override receives the list of imported entities as a point to
		/// adjust mappings after each row.
		/// </summary>
		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataSalesOrder> entityList)
		{
		}
	}
}
