using System;
using System.Collections.Generic;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Setters of the fields that name another record. The text has to be resolved to an id, which
	/// is left to ImpExpMappingCustomer.
	/// </summary>
	public partial class GenImpExpMappingCustomer
	{
		/// <summary>
		/// The column holds the name of a pricing scheme.
		/// </summary>
		protected virtual void SetDefaultPricingSchemeId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds the name of payment terms.
		/// </summary>
		protected virtual void SetDefaultPaymentTermsId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds the name of a taxing scheme.
		/// </summary>
		protected virtual void SetDefaultOrderTaxCodeId(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds an address type.
		/// </summary>
		protected virtual void SetAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds an address type.
		/// </summary>
		protected virtual void SetBillingAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds an address type.
		/// </summary>
		protected virtual void SetShippingAddressType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}

		/// <summary>
		/// The column holds a credit card type.
		/// </summary>
		protected virtual void SetCCardType(ImpExpManager.IImportResult import, ImpExpImportDataCustomer newEntity, string rawData, ImpExpImportDataCustomer oldEntity)
		{
		}
	}
}
