/*
 * Builds on the generated customer mapping. The pricing scheme, payment terms and tax code columns
 * are not written onto the entities while rows are read. Instead, each entity is queued under the
 * trimmed text it named, and the three queues are handed to ImpExpHelper together at the end. The
 * address type and credit card type columns are converted from display text to enum values through
 * EnumDisplay.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Import mapping for customers. Pricing schemes, payment terms and taxing schemes are given by
	/// name; they are created or looked up once all rows are read.
	/// </summary>
	public class ImpExpMappingCustomer : GenImpExpMappingCustomer
	{
		/// <summary>
		/// Keyed case-insensitively, so "Retail" and "RETAIL" resolve to a single record.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataCustomer>> rawPricingScheme = new Dictionary<string, List<ImpExpImportDataCustomer>>(StringComparer.InvariantCultureIgnoreCase);
		/// <summary>
		/// Payment terms and tax codes are grouped the same way as pricing schemes. Each list holds
		/// every entity that named that value, in the order the rows were read.
		/// </summary>
		private Dictionary<string, List<ImpExpImportDataCustomer>> rawTerms = new Dictionary<string, List<ImpExpImportDataCustomer>>(StringComparer.InvariantCultureIgnoreCase);
		private Dictionary<string, List<ImpExpImportDataCustomer>> rawTaxCodes = new Dictionary<string, List<ImpExpImportDataCustomer>>(StringComparer.InvariantCultureIgnoreCase);

		/// <summary>
		/// Queues an entity under its trimmed text. The first spelling seen becomes the key. For
		/// example, "  Net 30 " and then "net 30" both land in one list keyed "Net 30", holding two
		/// entities.
		/// </summary>
		private static void AddRaw(Dictionary<string, List<ImpExpImportDataCustomer>> raw, ImpExpImportDataCustomer newEntity, string rawData)
		{
			// Null is treated as empty, so a missing cell and a blank cell behave the same.
			string rawCode = (rawData ?? "").Trim();
			// A blank or whitespace-only value queues nothing, so that entity is never offered to
			// the helper for this field.
			if (rawCode == string.Empty)
				return;
			// The dictionary's comparer ignores case, so this check and the indexer below treat
			// differently cased names as the same key.
			if (!raw.ContainsKey(rawCode))
				raw.Add(rawCode, new List<ImpExpImportDataCustomer>());
			raw[rawCode].Add(newEntity);
		}

		protected override void SetDefaultPricingSchemeId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			// No id is set on the entity here. Only its place in the queue records what it asked
			// for.
			AddRaw(rawPricingScheme, newEntity, rawData);
		}

		protected override void SetDefaultPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			AddRaw(rawTerms, newEntity, rawData);
		}

		protected override void SetDefaultOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			AddRaw(rawTaxCodes, newEntity, rawData);
		}

		protected override void SetAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			// Conversion goes through EnumDisplay with the address type list, so the cell is
			// expected to hold display text rather than a number.
			newEntity.AddressType = EnumDisplay.GetEnumValue(EnumAddressType.List, rawData);
		}

		protected override void SetBillingAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			newEntity.BillingAddressType = EnumDisplay.GetEnumValue(EnumAddressType.List, rawData);
		}

		protected override void SetShippingAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			newEntity.ShippingAddressType = EnumDisplay.GetEnumValue(EnumAddressType.List, rawData);
		}

		protected override void SetCCardType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
			// Uses the credit card type list the same way the address setters use theirs.
			newEntity.CCardType = EnumDisplay.GetEnumValue(EnumCCardType.List, rawData);
		}

		protected override void UpdateMappingsAfterFinishEachRow(List<ImpExpImportDataCustomer> entityList)
		{
			// The base step runs first. The three queues are then passed by ref, so the helper may
			// replace any of these dictionaries.
			base.UpdateMappingsAfterFinishEachRow(entityList);
			ImpExpHelper.ImportPricingScheme(ref rawPricingScheme);
			ImpExpHelper.ImportTerms(ref rawTerms);
			ImpExpHelper.ImportTaxCodes(ref rawTaxCodes);
		}
	}
}
