/*
 * Stores and reads back, per logged-in user, where each sales order field sits in imported data: a
 * heading name and a nullable column position for every field, from customer and addresses through
 * order dates, payment, tax, line items and three custom slots. CmdSaveImportMappings is filled
 * through its properties and then executed; its DataPortal_ExecuteBody opens a stored-procedure
 * command on the manager's connection and adds one named parameter per non-null value, always led
 * by the user id. CmdFetchImportMappings carries the same name and position pairs for a caller to
 * read, and its static FetchImportMappings runs a new instance through the CSLA data portal and
 * returns it. Nothing reaches the database until the portal executes a command, so every property
 * must be set before execution.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingSalesOrder : IImpExpMapping
	{
		private partial class CmdSaveImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Column position of each sales order field; null means the field has no column.
			/// </summary>
			private int? _CustomerIdHeaderIndex = null;
			/// <summary>
			/// Every index field starts null, so a new command sends no column position for any
			/// field until the caller sets that property.
			/// </summary>
			private int? _ContactNameHeaderIndex = null;
			private int? _PhoneHeaderIndex = null;
			private int? _EmailHeaderIndex = null;
			private int? _BillingAddress1HeaderIndex = null;
			private int? _BillingAddress2HeaderIndex = null;
			private int? _BillingCityHeaderIndex = null;
			private int? _BillingStateHeaderIndex = null;
			private int? _BillingCountryHeaderIndex = null;
			private int? _BillingPostalCodeHeaderIndex = null;
			private int? _BillingAddressRemarksHeaderIndex = null;
			private int? _ShipToCompanyNameHeaderIndex = null;
			private int? _ShippingAddress1HeaderIndex = null;
			private int? _ShippingAddress2HeaderIndex = null;
			private int? _ShippingCityHeaderIndex = null;
			private int? _ShippingStateHeaderIndex = null;
			private int? _ShippingCountryHeaderIndex = null;
			private int? _ShippingPostalCodeHeaderIndex = null;
			private int? _ShippingAddressRemarksHeaderIndex = null;
			/// <summary>
			/// Currency, pricing scheme and exchange rate are stored as independent positions.
			/// Nothing here requires one to be mapped when another is.
			/// </summary>
			private int? _CurrencyIdHeaderIndex = null;
			private int? _PricingSchemeIdHeaderIndex = null;
			private int? _ExchangeRateHeaderIndex = null;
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
			private int? _OrderTaxCodeIdHeaderIndex = null;
			private int? _Tax1RateHeaderIndex = null;
			private int? _Tax2RateHeaderIndex = null;
			private int? _CalculateTax2OnTax1HeaderIndex = null;
			private int? _Tax1NameHeaderIndex = null;
			private int? _Tax2NameHeaderIndex = null;
			private int? _TaxOnShippingHeaderIndex = null;
			/// <summary>
			/// Item fields are held exactly like the order-level ones: one nullable position each,
			/// with no grouping or link between them in this class.
			/// </summary>
			private int? _ItemNameHeaderIndex = null;
			private int? _ItemDescriptionHeaderIndex = null;
			private int? _ItemQuantityHeaderIndex = null;
			private int? _ItemQuantityUoMHeaderIndex = null;
			private int? _ItemUnitPriceHeaderIndex = null;
			private int? _ItemDiscountHeaderIndex = null;
			private int? _ItemSubtotalHeaderIndex = null;
			private int? _ItemTaxCodeIdHeaderIndex = null;
			/// <summary>
			/// Custom1 to Custom3 have no meaning attached here; they are saved by the same null
			/// test as the named fields.
			/// </summary>
			private int? _Custom1HeaderIndex = null;
			private int? _Custom2HeaderIndex = null;
			private int? _Custom3HeaderIndex = null;

			/// <summary>
			/// Each property is a bare pass-through with no validation. A negative position, or two
			/// fields pointing at the same column, is stored and sent exactly as given.
			/// </summary>
			public string PaymentTermsIdHeaderName { get { return _PaymentTermsIdHeaderName; } set { _PaymentTermsIdHeaderName = value; } }
			/// <summary>
			/// Setting an index to 0 still sends 0, because the save step tests only for null.
			/// Column 0 is therefore a real mapping, and only null means unmapped.
			/// </summary>
			public int? PaymentTermsIdHeaderIndex { get { return _PaymentTermsIdHeaderIndex; } set { _PaymentTermsIdHeaderIndex = value; } }
			public string PaymentMethodHeaderName { get { return _PaymentMethodHeaderName; } set { _PaymentMethodHeaderName = value; } }
			public int? PaymentMethodHeaderIndex { get { return _PaymentMethodHeaderIndex; } set { _PaymentMethodHeaderIndex = value; } }
			public string OrderTaxCodeIdHeaderName { get { return _OrderTaxCodeIdHeaderName; } set { _OrderTaxCodeIdHeaderName = value; } }
			public int? OrderTaxCodeIdHeaderIndex { get { return _OrderTaxCodeIdHeaderIndex; } set { _OrderTaxCodeIdHeaderIndex = value; } }
			/// <summary>
			/// The tax rate, tax name, compound-tax flag and tax-on-shipping pairs are independent.
			/// Any one of them may be mapped without the others, and each is sent on its own null
			/// test.
			/// </summary>
			public string Tax1RateHeaderName { get { return _Tax1RateHeaderName; } set { _Tax1RateHeaderName = value; } }
			public int? Tax1RateHeaderIndex { get { return _Tax1RateHeaderIndex; } set { _Tax1RateHeaderIndex = value; } }
			public string Tax2RateHeaderName { get { return _Tax2RateHeaderName; } set { _Tax2RateHeaderName = value; } }
			public int? Tax2RateHeaderIndex { get { return _Tax2RateHeaderIndex; } set { _Tax2RateHeaderIndex = value; } }
			/// <summary>
			/// Only the heading and position of this flag's column are kept. How a cell's text is
			/// turned into true or false is not decided by this command.
			/// </summary>
			public string CalculateTax2OnTax1HeaderName { get { return _CalculateTax2OnTax1HeaderName; } set { _CalculateTax2OnTax1HeaderName = value; } }
			public int? CalculateTax2OnTax1HeaderIndex { get { return _CalculateTax2OnTax1HeaderIndex; } set { _CalculateTax2OnTax1HeaderIndex = value; } }
			public string Tax1NameHeaderName { get { return _Tax1NameHeaderName; } set { _Tax1NameHeaderName = value; } }
			public int? Tax1NameHeaderIndex { get { return _Tax1NameHeaderIndex; } set { _Tax1NameHeaderIndex = value; } }
			public string Tax2NameHeaderName { get { return _Tax2NameHeaderName; } set { _Tax2NameHeaderName = value; } }
			public int? Tax2NameHeaderIndex { get { return _Tax2NameHeaderIndex; } set { _Tax2NameHeaderIndex = value; } }
			public string TaxOnShippingHeaderName { get { return _TaxOnShippingHeaderName; } set { _TaxOnShippingHeaderName = value; } }
			public int? TaxOnShippingHeaderIndex { get { return _TaxOnShippingHeaderIndex; } set { _TaxOnShippingHeaderIndex = value; } }
			/// <summary>
			/// Item properties follow the same name and position pattern as the order-level ones.
			/// The save step adds them after all order-level parameters, but that order has no
			/// effect on a stored procedure call.
			/// </summary>
			public string ItemNameHeaderName { get { return _ItemNameHeaderName; } set { _ItemNameHeaderName = value; } }
			public int? ItemNameHeaderIndex { get { return _ItemNameHeaderIndex; } set { _ItemNameHeaderIndex = value; } }
			public string ItemDescriptionHeaderName { get { return _ItemDescriptionHeaderName; } set { _ItemDescriptionHeaderName = value; } }
			public int? ItemDescriptionHeaderIndex { get { return _ItemDescriptionHeaderIndex; } set { _ItemDescriptionHeaderIndex = value; } }
			public string ItemQuantityHeaderName { get { return _ItemQuantityHeaderName; } set { _ItemQuantityHeaderName = value; } }
			public int? ItemQuantityHeaderIndex { get { return _ItemQuantityHeaderIndex; } set { _ItemQuantityHeaderIndex = value; } }
			public string ItemQuantityUoMHeaderName { get { return _ItemQuantityUoMHeaderName; } set { _ItemQuantityUoMHeaderName = value; } }
			public int? ItemQuantityUoMHeaderIndex { get { return _ItemQuantityUoMHeaderIndex; } set { _ItemQuantityUoMHeaderIndex = value; } }
			public string ItemUnitPriceHeaderName { get { return _ItemUnitPriceHeaderName; } set { _ItemUnitPriceHeaderName = value; } }
			public int? ItemUnitPriceHeaderIndex { get { return _ItemUnitPriceHeaderIndex; } set { _ItemUnitPriceHeaderIndex = value; } }
			public string ItemDiscountHeaderName { get { return _ItemDiscountHeaderName; } set { _ItemDiscountHeaderName = value; } }
			public int? ItemDiscountHeaderIndex { get { return _ItemDiscountHeaderIndex; } set { _ItemDiscountHeaderIndex = value; } }
			public string ItemSubtotalHeaderName { get { return _ItemSubtotalHeaderName; } set { _ItemSubtotalHeaderName = value; } }
			public int? ItemSubtotalHeaderIndex { get { return _ItemSubtotalHeaderIndex; } set { _ItemSubtotalHeaderIndex = value; } }
			public string ItemTaxCodeIdHeaderName { get { return _ItemTaxCodeIdHeaderName; } set { _ItemTaxCodeIdHeaderName = value; } }
			public int? ItemTaxCodeIdHeaderIndex { get { return _ItemTaxCodeIdHeaderIndex; } set { _ItemTaxCodeIdHeaderIndex = value; } }
			/// <summary>
			/// As with every other field, a custom heading and its position can be set
			/// independently, so a heading with a null position is still sent.
			/// </summary>
			public string Custom1HeaderName { get { return _Custom1HeaderName; } set { _Custom1HeaderName = value; } }
			public int? Custom1HeaderIndex { get { return _Custom1HeaderIndex; } set { _Custom1HeaderIndex = value; } }
			public string Custom2HeaderName { get { return _Custom2HeaderName; } set { _Custom2HeaderName = value; } }
			public int? Custom2HeaderIndex { get { return _Custom2HeaderIndex; } set { _Custom2HeaderIndex = value; } }
			public string Custom3HeaderName { get { return _Custom3HeaderName; } set { _Custom3HeaderName = value; } }
			public int? Custom3HeaderIndex { get { return _Custom3HeaderIndex; } set { _Custom3HeaderIndex = value; } }

			/// <summary>
			/// Sends every mapped heading name and column position of the current user to IMPORT_SalesOrderSaveMapping;
			/// a field left null is not sent.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				// The using disposes the manager when the block ends, even if the call throws. The
				// SqlConnection taken from it is never disposed here, so its lifetime belongs to
				// the manager.
				using (ConnectionManager cnMgr = ConnectionManager.GetManager())
				{
					// ExecuteNonQuery needs an open connection, and this method never calls Open.
					// The manager must therefore hand back a connection that is already open.
					SqlConnection cn = cnMgr.Connection;
					// The command is disposed at the end of its own using block, before the
					// manager is disposed. This happens on the success path and when an exception
					// is thrown.
					using (SqlCommand cm = cn.CreateCommand())
					{
						// With CommandType.StoredProcedure, SqlClient binds parameters by name, so
						// the order of the AddWithValue calls below does not matter. A parameter
						// that is left out takes the procedure's declared default, and if the
						// procedure declares none, SQL Server fails the call.
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "IMPORT_SalesOrderSaveMapping";
						// This is the only parameter added unconditionally. CurrentSession is read
						// when the command executes, not when it is built, so the mapping is saved
						// for whoever is logged in at that moment.
						cm.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);
						// The name and the index are tested separately, so a field can send a
						// heading without a position, or a position without a heading. Only null
						// is skipped. An empty string is not null, so it is sent as an empty
						// nvarchar value.
						if (CustomerIdHeaderName != null) { cm.Parameters.AddWithValue("@CustomerIdHeaderName", CustomerIdHeaderName); }
						// A non-null int? boxes to a plain int, so AddWithValue infers an Int
						// parameter. For example, an index of 3 is sent as @CustomerIdHeaderIndex
						// = 3, and an index of null adds no parameter at all.
						if (CustomerIdHeaderIndex != null) { cm.Parameters.AddWithValue("@CustomerIdHeaderIndex", CustomerIdHeaderIndex); }
						if (ContactNameHeaderName != null) { cm.Parameters.AddWithValue("@ContactNameHeaderName", ContactNameHeaderName); }
						if (ContactNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ContactNameHeaderIndex", ContactNameHeaderIndex); }
						if (PhoneHeaderName != null) { cm.Parameters.AddWithValue("@PhoneHeaderName", PhoneHeaderName); }
						if (PhoneHeaderIndex != null) { cm.Parameters.AddWithValue("@PhoneHeaderIndex", PhoneHeaderIndex); }
						if (EmailHeaderName != null) { cm.Parameters.AddWithValue("@EmailHeaderName", EmailHeaderName); }
						if (EmailHeaderIndex != null) { cm.Parameters.AddWithValue("@EmailHeaderIndex", EmailHeaderIndex); }
						// Billing and shipping address parts are separate parameters. Mapping a
						// billing column never fills the matching shipping one here, and the
						// reverse is also true.
						if (BillingAddress1HeaderName != null) { cm.Parameters.AddWithValue("@BillingAddress1HeaderName", BillingAddress1HeaderName); }
						if (BillingAddress1HeaderIndex != null) { cm.Parameters.AddWithValue("@BillingAddress1HeaderIndex", BillingAddress1HeaderIndex); }
						if (BillingAddress2HeaderName != null) { cm.Parameters.AddWithValue("@BillingAddress2HeaderName", BillingAddress2HeaderName); }
						if (BillingAddress2HeaderIndex != null) { cm.Parameters.AddWithValue("@BillingAddress2HeaderIndex", BillingAddress2HeaderIndex); }
						if (BillingCityHeaderName != null) { cm.Parameters.AddWithValue("@BillingCityHeaderName", BillingCityHeaderName); }
						if (BillingCityHeaderIndex != null) { cm.Parameters.AddWithValue("@BillingCityHeaderIndex", BillingCityHeaderIndex); }
						if (BillingStateHeaderName != null) { cm.Parameters.AddWithValue("@BillingStateHeaderName", BillingStateHeaderName); }
						if (BillingStateHeaderIndex != null) { cm.Parameters.AddWithValue("@BillingStateHeaderIndex", BillingStateHeaderIndex); }
						if (BillingCountryHeaderName != null) { cm.Parameters.AddWithValue("@BillingCountryHeaderName", BillingCountryHeaderName); }
						if (BillingCountryHeaderIndex != null) { cm.Parameters.AddWithValue("@BillingCountryHeaderIndex", BillingCountryHeaderIndex); }
						if (BillingPostalCodeHeaderName != null) { cm.Parameters.AddWithValue("@BillingPostalCodeHeaderName", BillingPostalCodeHeaderName); }
						if (BillingPostalCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@BillingPostalCodeHeaderIndex", BillingPostalCodeHeaderIndex); }
						if (BillingAddressRemarksHeaderName != null) { cm.Parameters.AddWithValue("@BillingAddressRemarksHeaderName", BillingAddressRemarksHeaderName); }
						if (BillingAddressRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@BillingAddressRemarksHeaderIndex", BillingAddressRemarksHeaderIndex); }
						// ShipToCompanyName has no billing counterpart among these parameters. It
						// is added on its own null test like every other field.
						if (ShipToCompanyNameHeaderName != null) { cm.Parameters.AddWithValue("@ShipToCompanyNameHeaderName", ShipToCompanyNameHeaderName); }
						if (ShipToCompanyNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToCompanyNameHeaderIndex", ShipToCompanyNameHeaderIndex); }
						if (ShippingAddress1HeaderName != null) { cm.Parameters.AddWithValue("@ShippingAddress1HeaderName", ShippingAddress1HeaderName); }
						if (ShippingAddress1HeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingAddress1HeaderIndex", ShippingAddress1HeaderIndex); }
						if (ShippingAddress2HeaderName != null) { cm.Parameters.AddWithValue("@ShippingAddress2HeaderName", ShippingAddress2HeaderName); }
						if (ShippingAddress2HeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingAddress2HeaderIndex", ShippingAddress2HeaderIndex); }
						if (ShippingCityHeaderName != null) { cm.Parameters.AddWithValue("@ShippingCityHeaderName", ShippingCityHeaderName); }
						if (ShippingCityHeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingCityHeaderIndex", ShippingCityHeaderIndex); }
						if (ShippingStateHeaderName != null) { cm.Parameters.AddWithValue("@ShippingStateHeaderName", ShippingStateHeaderName); }
						if (ShippingStateHeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingStateHeaderIndex", ShippingStateHeaderIndex); }
						if (ShippingCountryHeaderName != null) { cm.Parameters.AddWithValue("@ShippingCountryHeaderName", ShippingCountryHeaderName); }
						if (ShippingCountryHeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingCountryHeaderIndex", ShippingCountryHeaderIndex); }
						if (ShippingPostalCodeHeaderName != null) { cm.Parameters.AddWithValue("@ShippingPostalCodeHeaderName", ShippingPostalCodeHeaderName); }
						if (ShippingPostalCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingPostalCodeHeaderIndex", ShippingPostalCodeHeaderIndex); }
						if (ShippingAddressRemarksHeaderName != null) { cm.Parameters.AddWithValue("@ShippingAddressRemarksHeaderName", ShippingAddressRemarksHeaderName); }
						if (ShippingAddressRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@ShippingAddressRemarksHeaderIndex", ShippingAddressRemarksHeaderIndex); }
						// String values are sent as nvarchar, sized from the value itself. Whether
						// a long heading fits is settled by the procedure's own parameter
						// declaration, not by this method.
						if (CurrencyIdHeaderName != null) { cm.Parameters.AddWithValue("@CurrencyIdHeaderName", CurrencyIdHeaderName); }
						if (CurrencyIdHeaderIndex != null) { cm.Parameters.AddWithValue("@CurrencyIdHeaderIndex", CurrencyIdHeaderIndex); }
						if (PricingSchemeIdHeaderName != null) { cm.Parameters.AddWithValue("@PricingSchemeIdHeaderName", PricingSchemeIdHeaderName); }
						if (PricingSchemeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@PricingSchemeIdHeaderIndex", PricingSchemeIdHeaderIndex); }
						if (ExchangeRateHeaderName != null) { cm.Parameters.AddWithValue("@ExchangeRateHeaderName", ExchangeRateHeaderName); }
						if (ExchangeRateHeaderIndex != null) { cm.Parameters.AddWithValue("@ExchangeRateHeaderIndex", ExchangeRateHeaderIndex); }
						// The order, invoiced, due and paid dates, and the amount paid, are saved
						// only as column positions and headings. No cell value is read or parsed
						// in this command.
						if (OrderDateHeaderName != null) { cm.Parameters.AddWithValue("@OrderDateHeaderName", OrderDateHeaderName); }
						if (OrderDateHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderDateHeaderIndex", OrderDateHeaderIndex); }
						if (OrderNumberHeaderName != null) { cm.Parameters.AddWithValue("@OrderNumberHeaderName", OrderNumberHeaderName); }
						if (OrderNumberHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderNumberHeaderIndex", OrderNumberHeaderIndex); }
						if (OrderRemarksHeaderName != null) { cm.Parameters.AddWithValue("@OrderRemarksHeaderName", OrderRemarksHeaderName); }
						if (OrderRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderRemarksHeaderIndex", OrderRemarksHeaderIndex); }
						if (OrderExtraHeaderName != null) { cm.Parameters.AddWithValue("@OrderExtraHeaderName", OrderExtraHeaderName); }
						if (OrderExtraHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderExtraHeaderIndex", OrderExtraHeaderIndex); }
						if (InvoicedDateHeaderName != null) { cm.Parameters.AddWithValue("@InvoicedDateHeaderName", InvoicedDateHeaderName); }
						if (InvoicedDateHeaderIndex != null) { cm.Parameters.AddWithValue("@InvoicedDateHeaderIndex", InvoicedDateHeaderIndex); }
						if (DueDateHeaderName != null) { cm.Parameters.AddWithValue("@DueDateHeaderName", DueDateHeaderName); }
						if (DueDateHeaderIndex != null) { cm.Parameters.AddWithValue("@DueDateHeaderIndex", DueDateHeaderIndex); }
						if (DatePaidHeaderName != null) { cm.Parameters.AddWithValue("@DatePaidHeaderName", DatePaidHeaderName); }
						if (DatePaidHeaderIndex != null) { cm.Parameters.AddWithValue("@DatePaidHeaderIndex", DatePaidHeaderIndex); }
						if (AmountPaidHeaderName != null) { cm.Parameters.AddWithValue("@AmountPaidHeaderName", AmountPaidHeaderName); }
						if (AmountPaidHeaderIndex != null) { cm.Parameters.AddWithValue("@AmountPaidHeaderIndex", AmountPaidHeaderIndex); }
						if (RequestShipDateHeaderName != null) { cm.Parameters.AddWithValue("@RequestShipDateHeaderName", RequestShipDateHeaderName); }
						if (RequestShipDateHeaderIndex != null) { cm.Parameters.AddWithValue("@RequestShipDateHeaderIndex", RequestShipDateHeaderIndex); }
						if (PONumberHeaderName != null) { cm.Parameters.AddWithValue("@PONumberHeaderName", PONumberHeaderName); }
						if (PONumberHeaderIndex != null) { cm.Parameters.AddWithValue("@PONumberHeaderIndex", PONumberHeaderIndex); }
						if (SalesRepHeaderName != null) { cm.Parameters.AddWithValue("@SalesRepHeaderName", SalesRepHeaderName); }
						if (SalesRepHeaderIndex != null) { cm.Parameters.AddWithValue("@SalesRepHeaderIndex", SalesRepHeaderIndex); }
						if (LocationIdHeaderName != null) { cm.Parameters.AddWithValue("@LocationIdHeaderName", LocationIdHeaderName); }
						if (LocationIdHeaderIndex != null) { cm.Parameters.AddWithValue("@LocationIdHeaderIndex", LocationIdHeaderIndex); }
						// Fields whose names end in Id, such as payment terms, location and tax
						// code, are sent as the column they come from. No id value is looked up or
						// resolved here.
						if (PaymentTermsIdHeaderName != null) { cm.Parameters.AddWithValue("@PaymentTermsIdHeaderName", PaymentTermsIdHeaderName); }
						if (PaymentTermsIdHeaderIndex != null) { cm.Parameters.AddWithValue("@PaymentTermsIdHeaderIndex", PaymentTermsIdHeaderIndex); }
						if (PaymentMethodHeaderName != null) { cm.Parameters.AddWithValue("@PaymentMethodHeaderName", PaymentMethodHeaderName); }
						if (PaymentMethodHeaderIndex != null) { cm.Parameters.AddWithValue("@PaymentMethodHeaderIndex", PaymentMethodHeaderIndex); }
						if (OrderTaxCodeIdHeaderName != null) { cm.Parameters.AddWithValue("@OrderTaxCodeIdHeaderName", OrderTaxCodeIdHeaderName); }
						if (OrderTaxCodeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderTaxCodeIdHeaderIndex", OrderTaxCodeIdHeaderIndex); }
						if (Tax1RateHeaderName != null) { cm.Parameters.AddWithValue("@Tax1RateHeaderName", Tax1RateHeaderName); }
						if (Tax1RateHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax1RateHeaderIndex", Tax1RateHeaderIndex); }
						if (Tax2RateHeaderName != null) { cm.Parameters.AddWithValue("@Tax2RateHeaderName", Tax2RateHeaderName); }
						if (Tax2RateHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax2RateHeaderIndex", Tax2RateHeaderIndex); }
						if (CalculateTax2OnTax1HeaderName != null) { cm.Parameters.AddWithValue("@CalculateTax2OnTax1HeaderName", CalculateTax2OnTax1HeaderName); }
						if (CalculateTax2OnTax1HeaderIndex != null) { cm.Parameters.AddWithValue("@CalculateTax2OnTax1HeaderIndex", CalculateTax2OnTax1HeaderIndex); }
						if (Tax1NameHeaderName != null) { cm.Parameters.AddWithValue("@Tax1NameHeaderName", Tax1NameHeaderName); }
						if (Tax1NameHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax1NameHeaderIndex", Tax1NameHeaderIndex); }
						if (Tax2NameHeaderName != null) { cm.Parameters.AddWithValue("@Tax2NameHeaderName", Tax2NameHeaderName); }
						if (Tax2NameHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax2NameHeaderIndex", Tax2NameHeaderIndex); }
						if (TaxOnShippingHeaderName != null) { cm.Parameters.AddWithValue("@TaxOnShippingHeaderName", TaxOnShippingHeaderName); }
						if (TaxOnShippingHeaderIndex != null) { cm.Parameters.AddWithValue("@TaxOnShippingHeaderIndex", TaxOnShippingHeaderIndex); }
						// If an item field is unmapped, its parameter is absent from the call
						// rather than sent as SQL NULL. How the procedure treats an absent
						// parameter decides whether an earlier saved value survives.
						if (ItemNameHeaderName != null) { cm.Parameters.AddWithValue("@ItemNameHeaderName", ItemNameHeaderName); }
						if (ItemNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemNameHeaderIndex", ItemNameHeaderIndex); }
						if (ItemDescriptionHeaderName != null) { cm.Parameters.AddWithValue("@ItemDescriptionHeaderName", ItemDescriptionHeaderName); }
						if (ItemDescriptionHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemDescriptionHeaderIndex", ItemDescriptionHeaderIndex); }
						if (ItemQuantityHeaderName != null) { cm.Parameters.AddWithValue("@ItemQuantityHeaderName", ItemQuantityHeaderName); }
						if (ItemQuantityHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemQuantityHeaderIndex", ItemQuantityHeaderIndex); }
						if (ItemQuantityUoMHeaderName != null) { cm.Parameters.AddWithValue("@ItemQuantityUoMHeaderName", ItemQuantityUoMHeaderName); }
						if (ItemQuantityUoMHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemQuantityUoMHeaderIndex", ItemQuantityUoMHeaderIndex); }
						if (ItemUnitPriceHeaderName != null) { cm.Parameters.AddWithValue("@ItemUnitPriceHeaderName", ItemUnitPriceHeaderName); }
						if (ItemUnitPriceHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemUnitPriceHeaderIndex", ItemUnitPriceHeaderIndex); }
						if (ItemDiscountHeaderName != null) { cm.Parameters.AddWithValue("@ItemDiscountHeaderName", ItemDiscountHeaderName); }
						if (ItemDiscountHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemDiscountHeaderIndex", ItemDiscountHeaderIndex); }
						if (ItemSubtotalHeaderName != null) { cm.Parameters.AddWithValue("@ItemSubtotalHeaderName", ItemSubtotalHeaderName); }
						if (ItemSubtotalHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemSubtotalHeaderIndex", ItemSubtotalHeaderIndex); }
						if (ItemTaxCodeIdHeaderName != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderName", ItemTaxCodeIdHeaderName); }
						if (ItemTaxCodeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderIndex", ItemTaxCodeIdHeaderIndex); }
						if (Custom1HeaderName != null) { cm.Parameters.AddWithValue("@Custom1HeaderName", Custom1HeaderName); }
						if (Custom1HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom1HeaderIndex", Custom1HeaderIndex); }
						if (Custom2HeaderName != null) { cm.Parameters.AddWithValue("@Custom2HeaderName", Custom2HeaderName); }
						if (Custom2HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom2HeaderIndex", Custom2HeaderIndex); }
						if (Custom3HeaderName != null) { cm.Parameters.AddWithValue("@Custom3HeaderName", Custom3HeaderName); }
						if (Custom3HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom3HeaderIndex", Custom3HeaderIndex); }
						// The affected-row count from ExecuteNonQuery is discarded, so a call that
						// changes no rows still counts as a success. A SqlException, such as one
						// for a required parameter that was left out, leaves this method, and both
						// using blocks dispose their objects on the way out.
						cm.ExecuteNonQuery();
					}
				}
			}
		}

		public partial class CmdFetchImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Heading text last saved for each sales order field; null when the field was never mapped.
			/// </summary>
			private string _CustomerIdHeaderName;
			/// <summary>
			/// Like the save command's index fields, these string fields default to null. A field
			/// that was never set therefore reads back as null, which is different from an empty
			/// heading.
			/// </summary>
			private string _ContactNameHeaderName;
			private string _PhoneHeaderName;
			private string _EmailHeaderName;
			private string _BillingAddress1HeaderName;
			private string _BillingAddress2HeaderName;
			private string _BillingCityHeaderName;
			private string _BillingStateHeaderName;
			private string _BillingCountryHeaderName;
			private string _BillingPostalCodeHeaderName;
			private string _BillingAddressRemarksHeaderName;
			private string _ShipToCompanyNameHeaderName;
			private string _ShippingAddress1HeaderName;
			private string _ShippingAddress2HeaderName;
			private string _ShippingCityHeaderName;
			private string _ShippingStateHeaderName;
			private string _ShippingCountryHeaderName;
			private string _ShippingPostalCodeHeaderName;
			private string _ShippingAddressRemarksHeaderName;
			private string _CurrencyIdHeaderName;
			private string _PricingSchemeIdHeaderName;
			private string _ExchangeRateHeaderName;
			private string _OrderDateHeaderName;
			private string _OrderNumberHeaderName;
			private string _OrderRemarksHeaderName;
			private string _OrderExtraHeaderName;
			private string _InvoicedDateHeaderName;
			private string _DueDateHeaderName;
			private string _DatePaidHeaderName;
			private string _AmountPaidHeaderName;
			private string _RequestShipDateHeaderName;
			private string _PONumberHeaderName;
			private string _SalesRepHeaderName;
			private string _LocationIdHeaderName;
			private string _PaymentTermsIdHeaderName;
			private string _PaymentMethodHeaderName;
			private string _OrderTaxCodeIdHeaderName;
			private string _Tax1RateHeaderName;
			private string _Tax2RateHeaderName;
			private string _CalculateTax2OnTax1HeaderName;
			private string _Tax1NameHeaderName;
			private string _Tax2NameHeaderName;
			private string _TaxOnShippingHeaderName;
			private string _ItemNameHeaderName;
			private string _ItemDescriptionHeaderName;
			private string _ItemQuantityHeaderName;
			private string _ItemQuantityUoMHeaderName;
			private string _ItemUnitPriceHeaderName;
			private string _ItemDiscountHeaderName;
			private string _ItemSubtotalHeaderName;
			private string _ItemTaxCodeIdHeaderName;
			private string _Custom1HeaderName;
			private string _Custom2HeaderName;
			private string _Custom3HeaderName;

			/// <summary>
			/// Fetches the current user's saved mappings through the data portal.
			/// </summary>
			public static CmdFetchImportMappings FetchImportMappings()
			{
				// DataPortal.Execute runs the new, empty command through CSLA's data portal and
				// returns the command it finishes with. Mappings must be read from this return
				// value. A failure during execution surfaces from this call as an exception, which
				// CSLA wraps in DataPortalException.
				return DataPortal.Execute<CmdFetchImportMappings>(new CmdFetchImportMappings());
			}

			/// <summary>
			/// These properties are plain pass-throughs with no checks. A heading and its position
			/// can disagree, or one can be null without the other, and both are returned as they
			/// are.
			/// </summary>
			public string CustomerIdHeaderName { get { return _CustomerIdHeaderName; } set { _CustomerIdHeaderName = value; } }
			/// <summary>
			/// A null index means no saved column. As on the save side, 0 is a real position and is
			/// not treated as unmapped.
			/// </summary>
			public int? CustomerIdHeaderIndex { get { return _CustomerIdHeaderIndex; } set { _CustomerIdHeaderIndex = value; } }
			public string ContactNameHeaderName { get { return _ContactNameHeaderName; } set { _ContactNameHeaderName = value; } }
			public int? ContactNameHeaderIndex { get { return _ContactNameHeaderIndex; } set { _ContactNameHeaderIndex = value; } }
			public string PhoneHeaderName { get { return _PhoneHeaderName; } set { _PhoneHeaderName = value; } }
			public int? PhoneHeaderIndex { get { return _PhoneHeaderIndex; } set { _PhoneHeaderIndex = value; } }
			public string EmailHeaderName { get { return _EmailHeaderName; } set { _EmailHeaderName = value; } }
			public int? EmailHeaderIndex { get { return _EmailHeaderIndex; } set { _EmailHeaderIndex = value; } }
			public string BillingAddress1HeaderName { get { return _BillingAddress1HeaderName; } set { _BillingAddress1HeaderName = value; } }
			public int? BillingAddress1HeaderIndex { get { return _BillingAddress1HeaderIndex; } set { _BillingAddress1HeaderIndex = value; } }
			public string BillingAddress2HeaderName { get { return _BillingAddress2HeaderName; } set { _BillingAddress2HeaderName = value; } }
			public int? BillingAddress2HeaderIndex { get { return _BillingAddress2HeaderIndex; } set { _BillingAddress2HeaderIndex = value; } }
			public string BillingCityHeaderName { get { return _BillingCityHeaderName; } set { _BillingCityHeaderName = value; } }
			public int? BillingCityHeaderIndex { get { return _BillingCityHeaderIndex; } set { _BillingCityHeaderIndex = value; } }
			public string BillingStateHeaderName { get { return _BillingStateHeaderName; } set { _BillingStateHeaderName = value; } }
			public int? BillingStateHeaderIndex { get { return _BillingStateHeaderIndex; } set { _BillingStateHeaderIndex = value; } }
			public string BillingCountryHeaderName { get { return _BillingCountryHeaderName; } set { _BillingCountryHeaderName = value; } }
			public int? BillingCountryHeaderIndex { get { return _BillingCountryHeaderIndex; } set { _BillingCountryHeaderIndex = value; } }
			public string BillingPostalCodeHeaderName { get { return _BillingPostalCodeHeaderName; } set { _BillingPostalCodeHeaderName = value; } }
			public int? BillingPostalCodeHeaderIndex { get { return _BillingPostalCodeHeaderIndex; } set { _BillingPostalCodeHeaderIndex = value; } }
			public string BillingAddressRemarksHeaderName { get { return _BillingAddressRemarksHeaderName; } set { _BillingAddressRemarksHeaderName = value; } }
			public int? BillingAddressRemarksHeaderIndex { get { return _BillingAddressRemarksHeaderIndex; } set { _BillingAddressRemarksHeaderIndex = value; } }
			public string ShipToCompanyNameHeaderName { get { return _ShipToCompanyNameHeaderName; } set { _ShipToCompanyNameHeaderName = value; } }
			public int? ShipToCompanyNameHeaderIndex { get { return _ShipToCompanyNameHeaderIndex; } set { _ShipToCompanyNameHeaderIndex = value; } }
			public string ShippingAddress1HeaderName { get { return _ShippingAddress1HeaderName; } set { _ShippingAddress1HeaderName = value; } }
			public int? ShippingAddress1HeaderIndex { get { return _ShippingAddress1HeaderIndex; } set { _ShippingAddress1HeaderIndex = value; } }
			public string ShippingAddress2HeaderName { get { return _ShippingAddress2HeaderName; } set { _ShippingAddress2HeaderName = value; } }
			public int? ShippingAddress2HeaderIndex { get { return _ShippingAddress2HeaderIndex; } set { _ShippingAddress2HeaderIndex = value; } }
			public string ShippingCityHeaderName { get { return _ShippingCityHeaderName; } set { _ShippingCityHeaderName = value; } }
			public int? ShippingCityHeaderIndex { get { return _ShippingCityHeaderIndex; } set { _ShippingCityHeaderIndex = value; } }
			public string ShippingStateHeaderName { get { return _ShippingStateHeaderName; } set { _ShippingStateHeaderName = value; } }
			public int? ShippingStateHeaderIndex { get { return _ShippingStateHeaderIndex; } set { _ShippingStateHeaderIndex = value; } }
			public string ShippingCountryHeaderName { get { return _ShippingCountryHeaderName; } set { _ShippingCountryHeaderName = value; } }
			public int? ShippingCountryHeaderIndex { get { return _ShippingCountryHeaderIndex; } set { _ShippingCountryHeaderIndex = value; } }
			public string ShippingPostalCodeHeaderName { get { return _ShippingPostalCodeHeaderName; } set { _ShippingPostalCodeHeaderName = value; } }
			public int? ShippingPostalCodeHeaderIndex { get { return _ShippingPostalCodeHeaderIndex; } set { _ShippingPostalCodeHeaderIndex = value; } }
			public string ShippingAddressRemarksHeaderName { get { return _ShippingAddressRemarksHeaderName; } set { _ShippingAddressRemarksHeaderName = value; } }
			public int? ShippingAddressRemarksHeaderIndex { get { return _ShippingAddressRemarksHeaderIndex; } set { _ShippingAddressRemarksHeaderIndex = value; } }
			public string CurrencyIdHeaderName { get { return _CurrencyIdHeaderName; } set { _CurrencyIdHeaderName = value; } }
			public int? CurrencyIdHeaderIndex { get { return _CurrencyIdHeaderIndex; } set { _CurrencyIdHeaderIndex = value; } }
			public string PricingSchemeIdHeaderName { get { return _PricingSchemeIdHeaderName; } set { _PricingSchemeIdHeaderName = value; } }
			public int? PricingSchemeIdHeaderIndex { get { return _PricingSchemeIdHeaderIndex; } set { _PricingSchemeIdHeaderIndex = value; } }
			public string ExchangeRateHeaderName { get { return _ExchangeRateHeaderName; } set { _ExchangeRateHeaderName = value; } }
			public int? ExchangeRateHeaderIndex { get { return _ExchangeRateHeaderIndex; } set { _ExchangeRateHeaderIndex = value; } }
			public string OrderDateHeaderName { get { return _OrderDateHeaderName; } set { _OrderDateHeaderName = value; } }
			public int? OrderDateHeaderIndex { get { return _OrderDateHeaderIndex; } set { _OrderDateHeaderIndex = value; } }
			public string OrderNumberHeaderName { get { return _OrderNumberHeaderName; } set { _OrderNumberHeaderName = value; } }
			public int? OrderNumberHeaderIndex { get { return _OrderNumberHeaderIndex; } set { _OrderNumberHeaderIndex = value; } }
			public string OrderRemarksHeaderName { get { return _OrderRemarksHeaderName; } set { _OrderRemarksHeaderName = value; } }
			public int? OrderRemarksHeaderIndex { get { return _OrderRemarksHeaderIndex; } set { _OrderRemarksHeaderIndex = value; } }
			public string OrderExtraHeaderName { get { return _OrderExtraHeaderName; } set { _OrderExtraHeaderName = value; } }
			public int? OrderExtraHeaderIndex { get { return _OrderExtraHeaderIndex; } set { _OrderExtraHeaderIndex = value; } }
			public string InvoicedDateHeaderName { get { return _InvoicedDateHeaderName; } set { _InvoicedDateHeaderName = value; } }
			public int? InvoicedDateHeaderIndex { get { return _InvoicedDateHeaderIndex; } set { _InvoicedDateHeaderIndex = value; } }
			public string DueDateHeaderName { get { return _DueDateHeaderName; } set { _DueDateHeaderName = value; } }
			public int? DueDateHeaderIndex { get { return _DueDateHeaderIndex; } set { _DueDateHeaderIndex = value; } }
			public string DatePaidHeaderName { get { return _DatePaidHeaderName; } set { _DatePaidHeaderName = value; } }
			public int? DatePaidHeaderIndex { get { return _DatePaidHeaderIndex; } set { _DatePaidHeaderIndex = value; } }
			public string AmountPaidHeaderName { get { return _AmountPaidHeaderName; } set { _AmountPaidHeaderName = value; } }
			public int? AmountPaidHeaderIndex { get { return _AmountPaidHeaderIndex; } set { _AmountPaidHeaderIndex = value; } }
			public string RequestShipDateHeaderName { get { return _RequestShipDateHeaderName; } set { _RequestShipDateHeaderName = value; } }
			public int? RequestShipDateHeaderIndex { get { return _RequestShipDateHeaderIndex; } set { _RequestShipDateHeaderIndex = value; } }
			public string PONumberHeaderName { get { return _PONumberHeaderName; } set { _PONumberHeaderName = value; } }
			public int? PONumberHeaderIndex { get { return _PONumberHeaderIndex; } set { _PONumberHeaderIndex = value; } }
			public string SalesRepHeaderName { get { return _SalesRepHeaderName; } set { _SalesRepHeaderName = value; } }
			public int? SalesRepHeaderIndex { get { return _SalesRepHeaderIndex; } set { _SalesRepHeaderIndex = value; } }
			public string LocationIdHeaderName { get { return _LocationIdHeaderName; } set { _LocationIdHeaderName = value; } }
			public int? LocationIdHeaderIndex { get { return _LocationIdHeaderIndex; } set { _LocationIdHeaderIndex = value; } }
			/// <summary>
			/// The string and int? types match the save command's properties pair for pair, so a
			/// caller can copy each value across by name to edit a mapping and save it again.
			/// </summary>
			public string PaymentTermsIdHeaderName { get { return _PaymentTermsIdHeaderName; } set { _PaymentTermsIdHeaderName = value; } }
			public int? PaymentTermsIdHeaderIndex { get { return _PaymentTermsIdHeaderIndex; } set { _PaymentTermsIdHeaderIndex = value; } }
			public string PaymentMethodHeaderName { get { return _PaymentMethodHeaderName; } set { _PaymentMethodHeaderName = value; } }
			public int? PaymentMethodHeaderIndex { get { return _PaymentMethodHeaderIndex; } set { _PaymentMethodHeaderIndex = value; } }
			public string OrderTaxCodeIdHeaderName { get { return _OrderTaxCodeIdHeaderName; } set { _OrderTaxCodeIdHeaderName = value; } }
			public int? OrderTaxCodeIdHeaderIndex { get { return _OrderTaxCodeIdHeaderIndex; } set { _OrderTaxCodeIdHeaderIndex = value; } }
			public string Tax1RateHeaderName { get { return _Tax1RateHeaderName; } set { _Tax1RateHeaderName = value; } }
			public int? Tax1RateHeaderIndex { get { return _Tax1RateHeaderIndex; } set { _Tax1RateHeaderIndex = value; } }
			public string Tax2RateHeaderName { get { return _Tax2RateHeaderName; } set { _Tax2RateHeaderName = value; } }
			public int? Tax2RateHeaderIndex { get { return _Tax2RateHeaderIndex; } set { _Tax2RateHeaderIndex = value; } }
			public string CalculateTax2OnTax1HeaderName { get { return _CalculateTax2OnTax1HeaderName; } set { _CalculateTax2OnTax1HeaderName = value; } }
			public int? CalculateTax2OnTax1HeaderIndex { get { return _CalculateTax2OnTax1HeaderIndex; } set { _CalculateTax2OnTax1HeaderIndex = value; } }
			public string Tax1NameHeaderName { get { return _Tax1NameHeaderName; } set { _Tax1NameHeaderName = value; } }
			public int? Tax1NameHeaderIndex { get { return _Tax1NameHeaderIndex; } set { _Tax1NameHeaderIndex = value; } }
			public string Tax2NameHeaderName { get { return _Tax2NameHeaderName; } set { _Tax2NameHeaderName = value; } }
			public int? Tax2NameHeaderIndex { get { return _Tax2NameHeaderIndex; } set { _Tax2NameHeaderIndex = value; } }
			public string TaxOnShippingHeaderName { get { return _TaxOnShippingHeaderName; } set { _TaxOnShippingHeaderName = value; } }
			public int? TaxOnShippingHeaderIndex { get { return _TaxOnShippingHeaderIndex; } set { _TaxOnShippingHeaderIndex = value; } }
			public string ItemNameHeaderName { get { return _ItemNameHeaderName; } set { _ItemNameHeaderName = value; } }
			public int? ItemNameHeaderIndex { get { return _ItemNameHeaderIndex; } set { _ItemNameHeaderIndex = value; } }
			public string ItemDescriptionHeaderName { get { return _ItemDescriptionHeaderName; } set { _ItemDescriptionHeaderName = value; } }
			public int? ItemDescriptionHeaderIndex { get { return _ItemDescriptionHeaderIndex; } set { _ItemDescriptionHeaderIndex = value; } }
			public string ItemQuantityHeaderName { get { return _ItemQuantityHeaderName; } set { _ItemQuantityHeaderName = value; } }
			public int? ItemQuantityHeaderIndex { get { return _ItemQuantityHeaderIndex; } set { _ItemQuantityHeaderIndex = value; } }
			public string ItemQuantityUoMHeaderName { get { return _ItemQuantityUoMHeaderName; } set { _ItemQuantityUoMHeaderName = value; } }
			public int? ItemQuantityUoMHeaderIndex { get { return _ItemQuantityUoMHeaderIndex; } set { _ItemQuantityUoMHeaderIndex = value; } }
			public string ItemUnitPriceHeaderName { get { return _ItemUnitPriceHeaderName; } set { _ItemUnitPriceHeaderName = value; } }
			public int? ItemUnitPriceHeaderIndex { get { return _ItemUnitPriceHeaderIndex; } set { _ItemUnitPriceHeaderIndex = value; } }
			public string ItemDiscountHeaderName { get { return _ItemDiscountHeaderName; } set { _ItemDiscountHeaderName = value; } }
			public int? ItemDiscountHeaderIndex { get { return _ItemDiscountHeaderIndex; } set { _ItemDiscountHeaderIndex = value; } }
			public string ItemSubtotalHeaderName { get { return _ItemSubtotalHeaderName; } set { _ItemSubtotalHeaderName = value; } }
			public int? ItemSubtotalHeaderIndex { get { return _ItemSubtotalHeaderIndex; } set { _ItemSubtotalHeaderIndex = value; } }
			public string ItemTaxCodeIdHeaderName { get { return _ItemTaxCodeIdHeaderName; } set { _ItemTaxCodeIdHeaderName = value; } }
			public int? ItemTaxCodeIdHeaderIndex { get { return _ItemTaxCodeIdHeaderIndex; } set { _ItemTaxCodeIdHeaderIndex = value; } }
			/// <summary>
			/// Custom1 to Custom3 close the list here, just as they close the save command's
			/// parameters. They carry no meaning beyond their column pairing.
			/// </summary>
			public string Custom1HeaderName { get { return _Custom1HeaderName; } set { _Custom1HeaderName = value; } }
			public int? Custom1HeaderIndex { get { return _Custom1HeaderIndex; } set { _Custom1HeaderIndex = value; } }
			public string Custom2HeaderName { get { return _Custom2HeaderName; } set { _Custom2HeaderName = value; } }
			public int? Custom2HeaderIndex { get { return _Custom2HeaderIndex; } set { _Custom2HeaderIndex = value; } }
			public string Custom3HeaderName { get { return _Custom3HeaderName; } set { _Custom3HeaderName = value; } }
			public int? Custom3HeaderIndex { get { return _Custom3HeaderIndex; } set { _Custom3HeaderIndex = value; } }
		}
	}
}
