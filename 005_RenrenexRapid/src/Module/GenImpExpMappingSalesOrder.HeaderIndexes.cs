/*
 * Holds fifty-four optional integer settings for the sales-order mapping, one for each named value
 * such as customer, billing and shipping address parts, order dates, tax fields, line-item fields
 * and three custom slots. Each value lives in a protected nullable field and is exposed through a
 * virtual property. The setter stores the value unchanged and the getter returns it, so the only
 * order that matters is writing a value before reading it. Nothing in this part assigns the
 * settings, so each reads back as null until a caller sets it. Any other part of this partial
 * class can read these fields directly.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingSalesOrder : IImpExpMapping
	{
		#region Protected Members
		
		/// <summary>
		/// Each field starts as null because int? defaults to having no value. That is how an
		/// unassigned setting is told apart from one set to 0; with a plain int, zero and never-set
		/// would look the same. The fields are protected, so subclasses can read or change them
		/// without going through the virtual properties.
		/// </summary>
		protected int? _CustomerIdHeaderIndex;
		protected int? _ContactNameHeaderIndex;
		protected int? _PhoneHeaderIndex;
		protected int? _EmailHeaderIndex;
		/// <summary>
		/// The billing group and the shipping group below have the same shape: address lines, city,
		/// state, country, postal code and remarks. They are independent fields, so setting a
		/// billing value never changes its shipping counterpart.
		/// </summary>
		protected int? _BillingAddress1HeaderIndex;
		protected int? _BillingAddress2HeaderIndex;
		protected int? _BillingCityHeaderIndex;
		protected int? _BillingStateHeaderIndex;
		protected int? _BillingCountryHeaderIndex;
		protected int? _BillingPostalCodeHeaderIndex;
		protected int? _BillingAddressRemarksHeaderIndex;
		protected int? _ShipToCompanyNameHeaderIndex;
		protected int? _ShippingAddress1HeaderIndex;
		protected int? _ShippingAddress2HeaderIndex;
		protected int? _ShippingCityHeaderIndex;
		protected int? _ShippingStateHeaderIndex;
		protected int? _ShippingCountryHeaderIndex;
		protected int? _ShippingPostalCodeHeaderIndex;
		protected int? _ShippingAddressRemarksHeaderIndex;
		protected int? _CurrencyIdHeaderIndex;
		protected int? _PricingSchemeIdHeaderIndex;
		protected int? _ExchangeRateHeaderIndex;
		protected int? _OrderDateHeaderIndex;
		protected int? _OrderNumberHeaderIndex;
		protected int? _OrderRemarksHeaderIndex;
		protected int? _OrderExtraHeaderIndex;
		protected int? _InvoicedDateHeaderIndex;
		protected int? _DueDateHeaderIndex;
		protected int? _DatePaidHeaderIndex;
		protected int? _AmountPaidHeaderIndex;
		protected int? _RequestShipDateHeaderIndex;
		protected int? _PONumberHeaderIndex;
		protected int? _SalesRepHeaderIndex;
		protected int? _LocationIdHeaderIndex;
		protected int? _PaymentTermsIdHeaderIndex;
		protected int? _PaymentMethodHeaderIndex;
		/// <summary>
		/// The tax-related settings are also separate nullable fields, and none depends on another
		/// here. For example, CalculateTax2OnTax1HeaderIndex can be set while Tax1RateHeaderIndex
		/// stays null.
		/// </summary>
		protected int? _OrderTaxCodeIdHeaderIndex;
		protected int? _Tax1RateHeaderIndex;
		protected int? _Tax2RateHeaderIndex;
		protected int? _CalculateTax2OnTax1HeaderIndex;
		protected int? _Tax1NameHeaderIndex;
		protected int? _Tax2NameHeaderIndex;
		protected int? _TaxOnShippingHeaderIndex;
		/// <summary>
		/// Item-level settings sit in the same object as the order-level ones, so one mapping
		/// instance carries both, with no separate per-item structure in this part.
		/// </summary>
		protected int? _ItemNameHeaderIndex;
		protected int? _ItemDescriptionHeaderIndex;
		protected int? _ItemQuantityHeaderIndex;
		protected int? _ItemQuantityUoMHeaderIndex;
		protected int? _ItemUnitPriceHeaderIndex;
		protected int? _ItemDiscountHeaderIndex;
		protected int? _ItemSubtotalHeaderIndex;
		protected int? _ItemTaxCodeIdHeaderIndex;
		/// <summary>
		/// The three custom slots behave exactly like the named settings: they are null until
		/// assigned and are stored as given.
		/// </summary>
		protected int? _Custom1HeaderIndex;
		protected int? _Custom2HeaderIndex;
		protected int? _Custom3HeaderIndex;
		
		#endregion
	
		#region Public Properties
		
		/// <summary>
		/// Like every property in this region, this one only wraps its field. After
		/// CustomerIdHeaderIndex = 3 the getter returns 3, and before any assignment it returns
		/// null. Because it is virtual, a derived class can replace the get or set behaviour.
		/// </summary>
		public virtual int? CustomerIdHeaderIndex
		{
			// The setter does no range or duplicate check. Assigning 3 here and 3 to
			// PhoneHeaderIndex leaves both at 3, and a negative value such as -1 is stored
			// unchanged. Any validation therefore has to happen in the caller or in an override.
			set {
				_CustomerIdHeaderIndex = value;
			}
			get {
				return _CustomerIdHeaderIndex;
			}
		}
		
		public virtual int? ContactNameHeaderIndex
		{
			set {
				_ContactNameHeaderIndex = value;
			}
			get {
				return _ContactNameHeaderIndex;
			}
		}
		
		public virtual int? PhoneHeaderIndex
		{
			set {
				_PhoneHeaderIndex = value;
			}
			get {
				return _PhoneHeaderIndex;
			}
		}
		
		public virtual int? EmailHeaderIndex
		{
			set {
				_EmailHeaderIndex = value;
			}
			get {
				return _EmailHeaderIndex;
			}
		}
		
		public virtual int? BillingAddress1HeaderIndex
		{
			set {
				_BillingAddress1HeaderIndex = value;
			}
			get {
				return _BillingAddress1HeaderIndex;
			}
		}
		
		public virtual int? BillingAddress2HeaderIndex
		{
			set {
				_BillingAddress2HeaderIndex = value;
			}
			get {
				return _BillingAddress2HeaderIndex;
			}
		}
		
		public virtual int? BillingCityHeaderIndex
		{
			set {
				_BillingCityHeaderIndex = value;
			}
			get {
				return _BillingCityHeaderIndex;
			}
		}
		
		public virtual int? BillingStateHeaderIndex
		{
			set {
				_BillingStateHeaderIndex = value;
			}
			get {
				return _BillingStateHeaderIndex;
			}
		}
		
		public virtual int? BillingCountryHeaderIndex
		{
			set {
				_BillingCountryHeaderIndex = value;
			}
			get {
				return _BillingCountryHeaderIndex;
			}
		}
		
		public virtual int? BillingPostalCodeHeaderIndex
		{
			set {
				_BillingPostalCodeHeaderIndex = value;
			}
			get {
				return _BillingPostalCodeHeaderIndex;
			}
		}
		
		public virtual int? BillingAddressRemarksHeaderIndex
		{
			set {
				_BillingAddressRemarksHeaderIndex = value;
			}
			get {
				return _BillingAddressRemarksHeaderIndex;
			}
		}
		
		/// <summary>
		/// Assigning null through this or any other setter returns the setting to its unassigned
		/// state, because null is stored like any other value.
		/// </summary>
		public virtual int? ShipToCompanyNameHeaderIndex
		{
			set {
				_ShipToCompanyNameHeaderIndex = value;
			}
			get {
				return _ShipToCompanyNameHeaderIndex;
			}
		}
		
		public virtual int? ShippingAddress1HeaderIndex
		{
			set {
				_ShippingAddress1HeaderIndex = value;
			}
			get {
				return _ShippingAddress1HeaderIndex;
			}
		}
		
		public virtual int? ShippingAddress2HeaderIndex
		{
			set {
				_ShippingAddress2HeaderIndex = value;
			}
			get {
				return _ShippingAddress2HeaderIndex;
			}
		}
		
		public virtual int? ShippingCityHeaderIndex
		{
			set {
				_ShippingCityHeaderIndex = value;
			}
			get {
				return _ShippingCityHeaderIndex;
			}
		}
		
		public virtual int? ShippingStateHeaderIndex
		{
			set {
				_ShippingStateHeaderIndex = value;
			}
			get {
				return _ShippingStateHeaderIndex;
			}
		}
		
		public virtual int? ShippingCountryHeaderIndex
		{
			set {
				_ShippingCountryHeaderIndex = value;
			}
			get {
				return _ShippingCountryHeaderIndex;
			}
		}
		
		public virtual int? ShippingPostalCodeHeaderIndex
		{
			set {
				_ShippingPostalCodeHeaderIndex = value;
			}
			get {
				return _ShippingPostalCodeHeaderIndex;
			}
		}
		
		public virtual int? ShippingAddressRemarksHeaderIndex
		{
			set {
				_ShippingAddressRemarksHeaderIndex = value;
			}
			get {
				return _ShippingAddressRemarksHeaderIndex;
			}
		}
		
		public virtual int? CurrencyIdHeaderIndex
		{
			set {
				_CurrencyIdHeaderIndex = value;
			}
			get {
				return _CurrencyIdHeaderIndex;
			}
		}
		
		public virtual int? PricingSchemeIdHeaderIndex
		{
			set {
				_PricingSchemeIdHeaderIndex = value;
			}
			get {
				return _PricingSchemeIdHeaderIndex;
			}
		}
		
		public virtual int? ExchangeRateHeaderIndex
		{
			set {
				_ExchangeRateHeaderIndex = value;
			}
			get {
				return _ExchangeRateHeaderIndex;
			}
		}
		
		/// <summary>
		/// An override of a virtual property like this one changes what callers see through the
		/// property. Code that reads _OrderDateHeaderIndex directly still gets the raw stored
		/// value, so an override that transforms values only takes effect when the property is
		/// used.
		/// </summary>
		public virtual int? OrderDateHeaderIndex
		{
			set {
				_OrderDateHeaderIndex = value;
			}
			get {
				return _OrderDateHeaderIndex;
			}
		}
		
		public virtual int? OrderNumberHeaderIndex
		{
			set {
				_OrderNumberHeaderIndex = value;
			}
			get {
				return _OrderNumberHeaderIndex;
			}
		}
		
		public virtual int? OrderRemarksHeaderIndex
		{
			set {
				_OrderRemarksHeaderIndex = value;
			}
			get {
				return _OrderRemarksHeaderIndex;
			}
		}
		
		public virtual int? OrderExtraHeaderIndex
		{
			set {
				_OrderExtraHeaderIndex = value;
			}
			get {
				return _OrderExtraHeaderIndex;
			}
		}
		
		public virtual int? InvoicedDateHeaderIndex
		{
			set {
				_InvoicedDateHeaderIndex = value;
			}
			get {
				return _InvoicedDateHeaderIndex;
			}
		}
		
		public virtual int? DueDateHeaderIndex
		{
			set {
				_DueDateHeaderIndex = value;
			}
			get {
				return _DueDateHeaderIndex;
			}
		}
		
		public virtual int? DatePaidHeaderIndex
		{
			set {
				_DatePaidHeaderIndex = value;
			}
			get {
				return _DatePaidHeaderIndex;
			}
		}
		
		public virtual int? AmountPaidHeaderIndex
		{
			set {
				_AmountPaidHeaderIndex = value;
			}
			get {
				return _AmountPaidHeaderIndex;
			}
		}
		
		public virtual int? RequestShipDateHeaderIndex
		{
			set {
				_RequestShipDateHeaderIndex = value;
			}
			get {
				return _RequestShipDateHeaderIndex;
			}
		}
		
		public virtual int? PONumberHeaderIndex
		{
			set {
				_PONumberHeaderIndex = value;
			}
			get {
				return _PONumberHeaderIndex;
			}
		}
		
		public virtual int? SalesRepHeaderIndex
		{
			set {
				_SalesRepHeaderIndex = value;
			}
			get {
				return _SalesRepHeaderIndex;
			}
		}
		
		public virtual int? LocationIdHeaderIndex
		{
			set {
				_LocationIdHeaderIndex = value;
			}
			get {
				return _LocationIdHeaderIndex;
			}
		}
		
		public virtual int? PaymentTermsIdHeaderIndex
		{
			set {
				_PaymentTermsIdHeaderIndex = value;
			}
			get {
				return _PaymentTermsIdHeaderIndex;
			}
		}
		
		public virtual int? PaymentMethodHeaderIndex
		{
			set {
				_PaymentMethodHeaderIndex = value;
			}
			get {
				return _PaymentMethodHeaderIndex;
			}
		}
		
		public virtual int? OrderTaxCodeIdHeaderIndex
		{
			set {
				_OrderTaxCodeIdHeaderIndex = value;
			}
			get {
				return _OrderTaxCodeIdHeaderIndex;
			}
		}
		
		/// <summary>
		/// Callers reading an int? setting such as this one should check HasValue before using
		/// Value. Reading Value on an unassigned setting throws InvalidOperationException.
		/// </summary>
		public virtual int? Tax1RateHeaderIndex
		{
			set {
				_Tax1RateHeaderIndex = value;
			}
			get {
				return _Tax1RateHeaderIndex;
			}
		}
		
		public virtual int? Tax2RateHeaderIndex
		{
			set {
				_Tax2RateHeaderIndex = value;
			}
			get {
				return _Tax2RateHeaderIndex;
			}
		}
		
		public virtual int? CalculateTax2OnTax1HeaderIndex
		{
			set {
				_CalculateTax2OnTax1HeaderIndex = value;
			}
			get {
				return _CalculateTax2OnTax1HeaderIndex;
			}
		}
		
		public virtual int? Tax1NameHeaderIndex
		{
			set {
				_Tax1NameHeaderIndex = value;
			}
			get {
				return _Tax1NameHeaderIndex;
			}
		}
		
		public virtual int? Tax2NameHeaderIndex
		{
			set {
				_Tax2NameHeaderIndex = value;
			}
			get {
				return _Tax2NameHeaderIndex;
			}
		}
		
		public virtual int? TaxOnShippingHeaderIndex
		{
			set {
				_TaxOnShippingHeaderIndex = value;
			}
			get {
				return _TaxOnShippingHeaderIndex;
			}
		}
		
		/// <summary>
		/// Each property touches only its own field. Setting ItemNameHeaderIndex = 5 stores 5 in
		/// _ItemNameHeaderIndex and changes nothing else, so settings can be assigned in any order.
		/// </summary>
		public virtual int? ItemNameHeaderIndex
		{
			set {
				_ItemNameHeaderIndex = value;
			}
			get {
				return _ItemNameHeaderIndex;
			}
		}
		
		public virtual int? ItemDescriptionHeaderIndex
		{
			set {
				_ItemDescriptionHeaderIndex = value;
			}
			get {
				return _ItemDescriptionHeaderIndex;
			}
		}
		
		public virtual int? ItemQuantityHeaderIndex
		{
			set {
				_ItemQuantityHeaderIndex = value;
			}
			get {
				return _ItemQuantityHeaderIndex;
			}
		}
		
		public virtual int? ItemQuantityUoMHeaderIndex
		{
			set {
				_ItemQuantityUoMHeaderIndex = value;
			}
			get {
				return _ItemQuantityUoMHeaderIndex;
			}
		}
		
		public virtual int? ItemUnitPriceHeaderIndex
		{
			set {
				_ItemUnitPriceHeaderIndex = value;
			}
			get {
				return _ItemUnitPriceHeaderIndex;
			}
		}
		
		public virtual int? ItemDiscountHeaderIndex
		{
			set {
				_ItemDiscountHeaderIndex = value;
			}
			get {
				return _ItemDiscountHeaderIndex;
			}
		}
		
		public virtual int? ItemSubtotalHeaderIndex
		{
			set {
				_ItemSubtotalHeaderIndex = value;
			}
			get {
				return _ItemSubtotalHeaderIndex;
			}
		}
		
		public virtual int? ItemTaxCodeIdHeaderIndex
		{
			set {
				_ItemTaxCodeIdHeaderIndex = value;
			}
			get {
				return _ItemTaxCodeIdHeaderIndex;
			}
		}
		
		public virtual int? Custom1HeaderIndex
		{
			set {
				_Custom1HeaderIndex = value;
			}
			get {
				return _Custom1HeaderIndex;
			}
		}
		
		public virtual int? Custom2HeaderIndex
		{
			set {
				_Custom2HeaderIndex = value;
			}
			get {
				return _Custom2HeaderIndex;
			}
		}
		
		/// <summary>
		/// The last setting follows the same store-and-return pattern. A new setting needs both a
		/// protected field and a matching virtual property in this class for the pair to stay
		/// consistent.
		/// </summary>
		public virtual int? Custom3HeaderIndex
		{
			set {
				_Custom3HeaderIndex = value;
			}
			get {
				return _Custom3HeaderIndex;
			}
		}
		
		#endregion
	}
}
