using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The fields of a vendor that name another record: payment terms and tax codes are gathered
	/// by name and created or looked up once all rows are read.
	/// </summary>
	public partial class ImpExpMappingVendor
	{
		/// <summary>
		/// Keyed case-insensitively, so "Net 30" and "NET 30" resolve to a single record.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataVendor>> rawTerms = new Dictionary<string, List<ImpExpImportDataVendor>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataVendor>> rawTaxCodes = new Dictionary<string, List<ImpExpImportDataVendor>>(StringComparer.InvariantCultureIgnoreCase);

		private static void AddRaw(Dictionary<string, List<ImpExpImportDataVendor>> raw, ImpExpImportDataVendor newEntity, string rawData)
		{
			string rawCode = (rawData ?? "").Trim();
			if (rawCode == string.Empty)
				return;
			if (!raw.ContainsKey(rawCode))
				raw.Add(rawCode, new List<ImpExpImportDataVendor>());
			raw[rawCode].Add(newEntity);
		}

		protected virtual void SetDefaultPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			AddRaw(rawTerms, newEntity, rawData);
		}

		protected virtual void SetDefaultOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			AddRaw(rawTaxCodes, newEntity, rawData);
		}

		/// <summary>
		/// The column holds a currency code. A code that matches no currency keeps the default, the
		/// company's currency.
		/// </summary>
		protected virtual void SetCurrencyId(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			string code = (rawData ?? "").Trim();
			if (code == string.Empty)
				return;
			int? currencyId = CurrencyCacheListManager.Instance.GetCurrencyFromCode(code);
			if (currencyId.HasValue)
				newEntity.CurrencyId = currencyId.Value;
		}

		protected virtual void SetAddressType(ImpExpManager.IImportResult import, ImpExpImportDataVendor newEntity, string rawData, ImpExpImportDataVendor oldEntity)
		{
			newEntity.AddressType = EnumDisplay.GetEnumValue(EnumAddressType.List, rawData);
		}

		protected virtual void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataVendor> entityList)
		{
			ImpExpHelper.ImportTerms(ref rawTerms);
			ImpExpHelper.ImportTaxCodes(ref rawTaxCodes);
		}
	}
}
