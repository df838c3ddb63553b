/*
 * Holds the state of the sales order mapping's fetch command: one nullable integer per importable
 * sales order field, each starting as null. The fields fall into groups: customer and contact,
 * billing address, ship-to company, shipping address, currency and pricing, order dates and
 * payment, references and location, payment terms, tax, line item, and custom fields. Only the
 * parameterless constructor is declared here, and it sets nothing, so every slot stays null until
 * assigned.
 */
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using Csla;

using System.Data.SqlClient;

using Renrenex.Rapid.Base;
using static Renrenex.Rapid.Module.ImpExpManager;


namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingSalesOrder
	{
		public partial class CmdFetchImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Customer and contact fields; null means no header has been assigned for that field.
			/// </summary>
			private int? _CustomerIdHeaderIndex = null;
			private int? _ContactNameHeaderIndex = null;
			private int? _PhoneHeaderIndex = null;
			private int? _EmailHeaderIndex = null;
			
			/// <summary>
			/// Billing address parts and remarks, kept apart from the shipping set below.
			/// </summary>
			private int? _BillingAddress1HeaderIndex = null;
			private int? _BillingAddress2HeaderIndex = null;
			private int? _BillingCityHeaderIndex = null;
			private int? _BillingStateHeaderIndex = null;
			private int? _BillingCountryHeaderIndex = null;
			private int? _BillingPostalCodeHeaderIndex = null;
			private int? _BillingAddressRemarksHeaderIndex = null;
			
			private int? _ShipToCompanyNameHeaderIndex = null;			
			
			/// <summary>
			/// Shipping address parts, paired one to one with the billing fields above.
			/// </summary>
			private int? _ShippingAddress1HeaderIndex = null;
			private int? _ShippingAddress2HeaderIndex = null;
			private int? _ShippingCityHeaderIndex = null;
			private int? _ShippingStateHeaderIndex = null;
			private int? _ShippingCountryHeaderIndex = null;
			private int? _ShippingPostalCodeHeaderIndex = null;
			private int? _ShippingAddressRemarksHeaderIndex = null;
			
			/// <summary>
			/// Currency, pricing scheme and exchange rate for the order.
			/// </summary>
			private int? _CurrencyIdHeaderIndex = null;
			private int? _PricingSchemeIdHeaderIndex = null;
			private int? _ExchangeRateHeaderIndex = null;
			
			/// <summary>
			/// Order identity, remarks, dates and payment amount fields.
			/// </summary>
			private int? _OrderDateHeaderIndex = null;
			private int? _OrderNumberHeaderIndex = null;
			private int? _OrderRemarksHeaderIndex = null;
            private int? _OrderExtraHeaderIndex = null;
			private int? _InvoicedDateHeaderIndex = null;
			private int? _DueDateHeaderIndex = null;
			private int? _DatePaidHeaderIndex = null;
			private int? _AmountPaidHeaderIndex = null;
			private int? _RequestShipDateHeaderIndex = null;
			
			private int? _PONumberHeaderIndex = null;
			private int? _SalesRepHeaderIndex = null;
			private int? _LocationIdHeaderIndex = null;
			
			private int? _PaymentTermsIdHeaderIndex = null;
			private int? _PaymentMethodHeaderIndex = null;
			
			/// <summary>
			/// Order-level tax settings: code, two rates, their names, whether tax 2 is computed on
			/// tax 1, and tax on shipping.
			/// </summary>
			private int? _OrderTaxCodeIdHeaderIndex = null;
			private int? _Tax1RateHeaderIndex = null;
			private int? _Tax2RateHeaderIndex = null;
			private int? _CalculateTax2OnTax1HeaderIndex = null;
			private int? _Tax1NameHeaderIndex = null;
			private int? _Tax2NameHeaderIndex = null;
			private int? _TaxOnShippingHeaderIndex = null;
			
			/// <summary>
			/// Line item fields, one set per order line rather than per order.
			/// </summary>
			private int? _ItemNameHeaderIndex = null;
			private int? _ItemDescriptionHeaderIndex = null;
			private int? _ItemQuantityHeaderIndex = null;
			private int? _ItemQuantityUoMHeaderIndex = null;
			private int? _ItemUnitPriceHeaderIndex = null;
			private int? _ItemDiscountHeaderIndex = null;
			private int? _ItemSubtotalHeaderIndex = null;
			private int? _ItemTaxCodeIdHeaderIndex = null;
			
			private int? _Custom1HeaderIndex = null;
			private int? _Custom2HeaderIndex = null;
			private int? _Custom3HeaderIndex = null;
			
			/// <summary>
			/// Declares no logic, leaving every index field at its null initial value.
			/// </summary>
			public CmdFetchImportMappings() { }
		}
	}
}
