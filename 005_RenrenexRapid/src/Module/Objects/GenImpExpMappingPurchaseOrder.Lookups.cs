using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the fields whose cell text names another record or an enum value. The text has
	/// to be resolved to an id first, which is left to ImpExpMappingPurchaseOrder; here they do nothing.
	/// </summary>
	public partial class GenImpExpMappingPurchaseOrder
	{
		protected virtual void SetVendorId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}

		protected virtual void SetCurrencyId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}

		protected virtual void SetOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}

		protected virtual void SetPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}

		protected virtual void SetItemTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}

		protected virtual void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataPurchaseOrder newEntity, string rawData, ImpExpImportDataPurchaseOrder oldEntity)
		{
		}
	}
}
