using System;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the fields whose cell text names another record or an enum value. The text has
	/// to be resolved to an id first, which is left to ImpExpMappingSalesOrder; here they do nothing.
	/// </summary>
	public partial class GenImpExpMappingSalesOrder
	{
		protected virtual void SetCustomerId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetCurrencyId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetPricingSchemeId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetItemTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}

		protected virtual void SetLocationId(ImpExpManager.IImportResult import, ImpExpImportDataSalesOrder newEntity, string rawData, ImpExpImportDataSalesOrder oldEntity)
		{
		}
	}
}
