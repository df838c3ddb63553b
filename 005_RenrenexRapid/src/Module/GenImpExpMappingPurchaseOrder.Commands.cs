/*
 * Keeps, for each purchase order field, the heading text and column position used when importing
 * purchase orders, and stores or reloads them per logged-in user. CmdSaveImportMappings carries
 * the mapping values in nullable fields. Its DataPortal_ExecuteBody turns every non-null value
 * into a named parameter of the IMPORT_PurchaseOrderSaveMapping stored procedure, so an unmapped
 * field is left out of the call instead of being sent as null. CmdFetchImportMappings carries the
 * same name/index pairs in the other direction and is created and run through the CSLA data portal
 * by its static FetchImportMappings method. Both commands use the same field list and the same
 * naming pattern, so adding a field means touching the fields, the properties and the parameter
 * list together.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
	{
		private partial class CmdSaveImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Column position of each purchase order field; null means the field has no column.
			/// </summary>
			private int? _VendorIdHeaderIndex = null;
			/// <summary>
			/// Each index here pairs with a heading-name property of the same stem, and both are
			/// sent under parameter names built from that stem. A value still null when the command
			/// runs produces no parameter at all. The explicit "= null" only repeats the default
			/// for int?.
			/// </summary>
			private int? _ContactNameHeaderIndex = null;
			private int? _PhoneHeaderIndex = null;
			private int? _VendorAddress1HeaderIndex = null;
			private int? _VendorAddress2HeaderIndex = null;
			private int? _VendorCityHeaderIndex = null;
			private int? _VendorStateHeaderIndex = null;
			private int? _VendorCountryHeaderIndex = null;
			private int? _VendorPostalCodeHeaderIndex = null;
			private int? _VendorAddressRemarksHeaderIndex = null;
			/// <summary>
			/// The ShipTo block mirrors the Vendor address block field for field. Keep the two in
			/// step when adding an address part, because each needs its own parameter pair in
			/// DataPortal_ExecuteBody.
			/// </summary>
			private int? _ShipToCompanyNameHeaderIndex = null;
			private int? _ShipToAddress1HeaderIndex = null;
			private int? _ShipToAddress2HeaderIndex = null;
			private int? _ShipToCityHeaderIndex = null;
			private int? _ShipToStateHeaderIndex = null;
			private int? _ShipToCountryHeaderIndex = null;
			private int? _ShipToPostalCodeHeaderIndex = null;
			private int? _ShipToAddressRemarksHeaderIndex = null;
			/// <summary>
			/// Order-level fields start here; currency and exchange rate are mapped as columns like
			/// any other field, and nothing in this class checks that both are mapped together.
			/// </summary>
			private int? _CurrencyIdHeaderIndex = null;
			private int? _ExchangeRateHeaderIndex = null;
			private int? _OrderDateHeaderIndex = null;
			private int? _OrderNumberHeaderIndex = null;
			private int? _OrderRemarksHeaderIndex = null;
			private int? _OrderExtraHeaderIndex = null;
			/// <summary>
			/// Index values are stored as given, with no range check. A position past the last
			/// column, or a negative one, reaches the stored procedure unchanged.
			/// </summary>
			private int? _DueDateHeaderIndex = null;
			private int? _DatePaidHeaderIndex = null;
			private int? _AmountPaidHeaderIndex = null;
			private int? _RequestShipDateHeaderIndex = null;
			private int? _VendorOrderNumberHeaderIndex = null;
			private int? _LocationIdHeaderIndex = null;
			private int? _PaymentTermsIdHeaderIndex = null;
			private int? _PaymentMethodHeaderIndex = null;
			/// <summary>
			/// The tax fields from here to TaxOnShipping are independent mappings. A file may map a
			/// tax code column, explicit rates and names, or any mix, since each pair is checked
			/// for null on its own.
			/// </summary>
			private int? _OrderTaxCodeIdHeaderIndex = null;
			private int? _Tax1RateHeaderIndex = null;
			private int? _Tax2RateHeaderIndex = null;
			private int? _CalculateTax2OnTax1HeaderIndex = null;
			private int? _Tax1NameHeaderIndex = null;
			private int? _Tax2NameHeaderIndex = null;
			private int? _TaxOnShippingHeaderIndex = null;
			/// <summary>
			/// Line-item fields start here; like every other field they are saved as a single
			/// heading/position pair per user, not per line.
			/// </summary>
			private int? _ItemNameHeaderIndex = null;
			private int? _ItemDescriptionHeaderIndex = null;
			private int? _ItemQuantityHeaderIndex = null;
			private int? _ItemQuantityUoMHeaderIndex = null;
			private int? _ItemUnitPriceHeaderIndex = null;
			private int? _ItemDiscountHeaderIndex = null;
			private int? _ItemVendorItemCodeHeaderIndex = null;
			private int? _ItemSubtotalHeaderIndex = null;
			private int? _ItemTaxCodeIdHeaderIndex = null;
			/// <summary>
			/// The three custom slots behave exactly like the named fields: null means unmapped and
			/// is not sent.
			/// </summary>
			private int? _Custom1HeaderIndex = null;
			private int? _Custom2HeaderIndex = null;
			private int? _Custom3HeaderIndex = null;

			/// <summary>
			/// These accessors are plain pass-throughs with no validation or change tracking.
			/// Setting a property is the only way a value reaches DataPortal_ExecuteBody, and
			/// setting it back to null removes it from the next save.
			/// </summary>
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
			public string ItemVendorItemCodeHeaderName { get { return _ItemVendorItemCodeHeaderName; } set { _ItemVendorItemCodeHeaderName = value; } }
			public int? ItemVendorItemCodeHeaderIndex { get { return _ItemVendorItemCodeHeaderIndex; } set { _ItemVendorItemCodeHeaderIndex = value; } }
			public string ItemSubtotalHeaderName { get { return _ItemSubtotalHeaderName; } set { _ItemSubtotalHeaderName = value; } }
			public int? ItemSubtotalHeaderIndex { get { return _ItemSubtotalHeaderIndex; } set { _ItemSubtotalHeaderIndex = value; } }
			public string ItemTaxCodeIdHeaderName { get { return _ItemTaxCodeIdHeaderName; } set { _ItemTaxCodeIdHeaderName = value; } }
			public int? ItemTaxCodeIdHeaderIndex { get { return _ItemTaxCodeIdHeaderIndex; } set { _ItemTaxCodeIdHeaderIndex = value; } }
			public string Custom1HeaderName { get { return _Custom1HeaderName; } set { _Custom1HeaderName = value; } }
			public int? Custom1HeaderIndex { get { return _Custom1HeaderIndex; } set { _Custom1HeaderIndex = value; } }
			public string Custom2HeaderName { get { return _Custom2HeaderName; } set { _Custom2HeaderName = value; } }
			public int? Custom2HeaderIndex { get { return _Custom2HeaderIndex; } set { _Custom2HeaderIndex = value; } }
			public string Custom3HeaderName { get { return _Custom3HeaderName; } set { _Custom3HeaderName = value; } }
			public int? Custom3HeaderIndex { get { return _Custom3HeaderIndex; } set { _Custom3HeaderIndex = value; } }

			/// <summary>
			/// Sends every mapped heading name and column position of the current user to IMPORT_PurchaseOrderSaveMapping;
			/// a field left null is not sent.
			/// </summary>
			protected override void DataPortal_ExecuteBody()
			{
				// The using blocks dispose the manager and the command even when ExecuteNonQuery
				// throws, so a failed save leaves no command object behind. The exception itself
				// still propagates to the caller.
				using (ConnectionManager cnMgr = ConnectionManager.GetManager())
				{
					// The connection comes from the manager as it stands; this method does not
					// open or close it. The command is created from it so that it runs on that
					// same connection.
					SqlConnection cn = cnMgr.Connection;
					using (SqlCommand cm = cn.CreateCommand())
					{
						// With CommandType.StoredProcedure, SqlClient binds parameters by name.
						// The order of the AddWithValue calls below therefore does not matter, but
						// each name must match the procedure's parameter exactly.
						cm.CommandType = CommandType.StoredProcedure;
						cm.CommandText = "IMPORT_PurchaseOrderSaveMapping";
						// The user id is the only parameter sent unconditionally, which keys the
						// stored mapping to whoever is logged in. Two users saving mappings do not
						// share values through this call.
						cm.Parameters.AddWithValue("@ImportUserId", CurrentSession.LoggedInUserId);
						// Each pair of lines follows one rule: send the value only when it is not
						// null. For example, VendorIdHeaderName "Vendor" with VendorIdHeaderIndex
						// null adds only @VendorIdHeaderName. A parameter left out is then
						// resolved by the procedure itself, through its declared default or an
						// error if it has none.
						if (VendorIdHeaderName != null) { cm.Parameters.AddWithValue("@VendorIdHeaderName", VendorIdHeaderName); }
						// The test is against null, not zero, so a field mapped to the first
						// column (index 0) is still sent. Boxing an int? with a value yields a
						// plain int, so AddWithValue infers an integer parameter.
						if (VendorIdHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorIdHeaderIndex", VendorIdHeaderIndex); }
						// An empty heading name is not null and so is still sent; only null
						// suppresses the parameter.
						if (ContactNameHeaderName != null) { cm.Parameters.AddWithValue("@ContactNameHeaderName", ContactNameHeaderName); }
						if (ContactNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ContactNameHeaderIndex", ContactNameHeaderIndex); }
						if (PhoneHeaderName != null) { cm.Parameters.AddWithValue("@PhoneHeaderName", PhoneHeaderName); }
						if (PhoneHeaderIndex != null) { cm.Parameters.AddWithValue("@PhoneHeaderIndex", PhoneHeaderIndex); }
						// The Vendor address pairs, Address1 through AddressRemarks, are
						// independent. Mapping Address2 without Address1 is passed through as is.
						if (VendorAddress1HeaderName != null) { cm.Parameters.AddWithValue("@VendorAddress1HeaderName", VendorAddress1HeaderName); }
						if (VendorAddress1HeaderIndex != null) { cm.Parameters.AddWithValue("@VendorAddress1HeaderIndex", VendorAddress1HeaderIndex); }
						if (VendorAddress2HeaderName != null) { cm.Parameters.AddWithValue("@VendorAddress2HeaderName", VendorAddress2HeaderName); }
						if (VendorAddress2HeaderIndex != null) { cm.Parameters.AddWithValue("@VendorAddress2HeaderIndex", VendorAddress2HeaderIndex); }
						if (VendorCityHeaderName != null) { cm.Parameters.AddWithValue("@VendorCityHeaderName", VendorCityHeaderName); }
						if (VendorCityHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorCityHeaderIndex", VendorCityHeaderIndex); }
						if (VendorStateHeaderName != null) { cm.Parameters.AddWithValue("@VendorStateHeaderName", VendorStateHeaderName); }
						if (VendorStateHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorStateHeaderIndex", VendorStateHeaderIndex); }
						if (VendorCountryHeaderName != null) { cm.Parameters.AddWithValue("@VendorCountryHeaderName", VendorCountryHeaderName); }
						if (VendorCountryHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorCountryHeaderIndex", VendorCountryHeaderIndex); }
						if (VendorPostalCodeHeaderName != null) { cm.Parameters.AddWithValue("@VendorPostalCodeHeaderName", VendorPostalCodeHeaderName); }
						if (VendorPostalCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorPostalCodeHeaderIndex", VendorPostalCodeHeaderIndex); }
						// Remarks fields follow the same null test as every other field; nothing
						// here treats free-text columns differently.
						if (VendorAddressRemarksHeaderName != null) { cm.Parameters.AddWithValue("@VendorAddressRemarksHeaderName", VendorAddressRemarksHeaderName); }
						if (VendorAddressRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorAddressRemarksHeaderIndex", VendorAddressRemarksHeaderIndex); }
						// The ShipTo parameters repeat the Vendor address pattern with the ShipTo
						// prefix. A renamed or added address part needs matching changes in both
						// blocks and in the procedure.
						if (ShipToCompanyNameHeaderName != null) { cm.Parameters.AddWithValue("@ShipToCompanyNameHeaderName", ShipToCompanyNameHeaderName); }
						if (ShipToCompanyNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToCompanyNameHeaderIndex", ShipToCompanyNameHeaderIndex); }
						if (ShipToAddress1HeaderName != null) { cm.Parameters.AddWithValue("@ShipToAddress1HeaderName", ShipToAddress1HeaderName); }
						if (ShipToAddress1HeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToAddress1HeaderIndex", ShipToAddress1HeaderIndex); }
						if (ShipToAddress2HeaderName != null) { cm.Parameters.AddWithValue("@ShipToAddress2HeaderName", ShipToAddress2HeaderName); }
						if (ShipToAddress2HeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToAddress2HeaderIndex", ShipToAddress2HeaderIndex); }
						if (ShipToCityHeaderName != null) { cm.Parameters.AddWithValue("@ShipToCityHeaderName", ShipToCityHeaderName); }
						if (ShipToCityHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToCityHeaderIndex", ShipToCityHeaderIndex); }
						if (ShipToStateHeaderName != null) { cm.Parameters.AddWithValue("@ShipToStateHeaderName", ShipToStateHeaderName); }
						if (ShipToStateHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToStateHeaderIndex", ShipToStateHeaderIndex); }
						if (ShipToCountryHeaderName != null) { cm.Parameters.AddWithValue("@ShipToCountryHeaderName", ShipToCountryHeaderName); }
						if (ShipToCountryHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToCountryHeaderIndex", ShipToCountryHeaderIndex); }
						if (ShipToPostalCodeHeaderName != null) { cm.Parameters.AddWithValue("@ShipToPostalCodeHeaderName", ShipToPostalCodeHeaderName); }
						if (ShipToPostalCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToPostalCodeHeaderIndex", ShipToPostalCodeHeaderIndex); }
						if (ShipToAddressRemarksHeaderName != null) { cm.Parameters.AddWithValue("@ShipToAddressRemarksHeaderName", ShipToAddressRemarksHeaderName); }
						if (ShipToAddressRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@ShipToAddressRemarksHeaderIndex", ShipToAddressRemarksHeaderIndex); }
						// Currency and exchange rate are sent independently; whether one without
						// the other is acceptable is decided by the stored procedure, not here.
						if (CurrencyIdHeaderName != null) { cm.Parameters.AddWithValue("@CurrencyIdHeaderName", CurrencyIdHeaderName); }
						if (CurrencyIdHeaderIndex != null) { cm.Parameters.AddWithValue("@CurrencyIdHeaderIndex", CurrencyIdHeaderIndex); }
						if (ExchangeRateHeaderName != null) { cm.Parameters.AddWithValue("@ExchangeRateHeaderName", ExchangeRateHeaderName); }
						if (ExchangeRateHeaderIndex != null) { cm.Parameters.AddWithValue("@ExchangeRateHeaderIndex", ExchangeRateHeaderIndex); }
						// The date fields (order, due, paid, request ship) are sent only as
						// heading names and column positions. No date format is chosen or checked
						// at this stage.
						if (OrderDateHeaderName != null) { cm.Parameters.AddWithValue("@OrderDateHeaderName", OrderDateHeaderName); }
						if (OrderDateHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderDateHeaderIndex", OrderDateHeaderIndex); }
						if (OrderNumberHeaderName != null) { cm.Parameters.AddWithValue("@OrderNumberHeaderName", OrderNumberHeaderName); }
						if (OrderNumberHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderNumberHeaderIndex", OrderNumberHeaderIndex); }
						if (OrderRemarksHeaderName != null) { cm.Parameters.AddWithValue("@OrderRemarksHeaderName", OrderRemarksHeaderName); }
						if (OrderRemarksHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderRemarksHeaderIndex", OrderRemarksHeaderIndex); }
						if (OrderExtraHeaderName != null) { cm.Parameters.AddWithValue("@OrderExtraHeaderName", OrderExtraHeaderName); }
						if (OrderExtraHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderExtraHeaderIndex", OrderExtraHeaderIndex); }
						if (DueDateHeaderName != null) { cm.Parameters.AddWithValue("@DueDateHeaderName", DueDateHeaderName); }
						if (DueDateHeaderIndex != null) { cm.Parameters.AddWithValue("@DueDateHeaderIndex", DueDateHeaderIndex); }
						if (DatePaidHeaderName != null) { cm.Parameters.AddWithValue("@DatePaidHeaderName", DatePaidHeaderName); }
						if (DatePaidHeaderIndex != null) { cm.Parameters.AddWithValue("@DatePaidHeaderIndex", DatePaidHeaderIndex); }
						// AmountPaid is mapped like any text field; the amount's type is not known
						// to this command, which only records where the column is.
						if (AmountPaidHeaderName != null) { cm.Parameters.AddWithValue("@AmountPaidHeaderName", AmountPaidHeaderName); }
						if (AmountPaidHeaderIndex != null) { cm.Parameters.AddWithValue("@AmountPaidHeaderIndex", AmountPaidHeaderIndex); }
						if (RequestShipDateHeaderName != null) { cm.Parameters.AddWithValue("@RequestShipDateHeaderName", RequestShipDateHeaderName); }
						if (RequestShipDateHeaderIndex != null) { cm.Parameters.AddWithValue("@RequestShipDateHeaderIndex", RequestShipDateHeaderIndex); }
						if (VendorOrderNumberHeaderName != null) { cm.Parameters.AddWithValue("@VendorOrderNumberHeaderName", VendorOrderNumberHeaderName); }
						if (VendorOrderNumberHeaderIndex != null) { cm.Parameters.AddWithValue("@VendorOrderNumberHeaderIndex", VendorOrderNumberHeaderIndex); }
						if (LocationIdHeaderName != null) { cm.Parameters.AddWithValue("@LocationIdHeaderName", LocationIdHeaderName); }
						if (LocationIdHeaderIndex != null) { cm.Parameters.AddWithValue("@LocationIdHeaderIndex", LocationIdHeaderIndex); }
						if (PaymentTermsIdHeaderName != null) { cm.Parameters.AddWithValue("@PaymentTermsIdHeaderName", PaymentTermsIdHeaderName); }
						if (PaymentTermsIdHeaderIndex != null) { cm.Parameters.AddWithValue("@PaymentTermsIdHeaderIndex", PaymentTermsIdHeaderIndex); }
						if (PaymentMethodHeaderName != null) { cm.Parameters.AddWithValue("@PaymentMethodHeaderName", PaymentMethodHeaderName); }
						if (PaymentMethodHeaderIndex != null) { cm.Parameters.AddWithValue("@PaymentMethodHeaderIndex", PaymentMethodHeaderIndex); }
						// The order-level tax code and the line-level ItemTaxCodeId further down
						// are separate mappings with separate parameters. Saving one does not
						// imply the other.
						if (OrderTaxCodeIdHeaderName != null) { cm.Parameters.AddWithValue("@OrderTaxCodeIdHeaderName", OrderTaxCodeIdHeaderName); }
						if (OrderTaxCodeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@OrderTaxCodeIdHeaderIndex", OrderTaxCodeIdHeaderIndex); }
						if (Tax1RateHeaderName != null) { cm.Parameters.AddWithValue("@Tax1RateHeaderName", Tax1RateHeaderName); }
						if (Tax1RateHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax1RateHeaderIndex", Tax1RateHeaderIndex); }
						if (Tax2RateHeaderName != null) { cm.Parameters.AddWithValue("@Tax2RateHeaderName", Tax2RateHeaderName); }
						if (Tax2RateHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax2RateHeaderIndex", Tax2RateHeaderIndex); }
						// CalculateTax2OnTax1 is saved only as a column mapping. Any compound-tax
						// arithmetic happens wherever the imported value is used, not in this
						// call.
						if (CalculateTax2OnTax1HeaderName != null) { cm.Parameters.AddWithValue("@CalculateTax2OnTax1HeaderName", CalculateTax2OnTax1HeaderName); }
						if (CalculateTax2OnTax1HeaderIndex != null) { cm.Parameters.AddWithValue("@CalculateTax2OnTax1HeaderIndex", CalculateTax2OnTax1HeaderIndex); }
						if (Tax1NameHeaderName != null) { cm.Parameters.AddWithValue("@Tax1NameHeaderName", Tax1NameHeaderName); }
						if (Tax1NameHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax1NameHeaderIndex", Tax1NameHeaderIndex); }
						if (Tax2NameHeaderName != null) { cm.Parameters.AddWithValue("@Tax2NameHeaderName", Tax2NameHeaderName); }
						if (Tax2NameHeaderIndex != null) { cm.Parameters.AddWithValue("@Tax2NameHeaderIndex", Tax2NameHeaderIndex); }
						if (TaxOnShippingHeaderName != null) { cm.Parameters.AddWithValue("@TaxOnShippingHeaderName", TaxOnShippingHeaderName); }
						if (TaxOnShippingHeaderIndex != null) { cm.Parameters.AddWithValue("@TaxOnShippingHeaderIndex", TaxOnShippingHeaderIndex); }
						// Item parameters start here; together with the order-level ones they make
						// up one flat parameter list, because the procedure receives a single
						// mapping row per user.
						if (ItemNameHeaderName != null) { cm.Parameters.AddWithValue("@ItemNameHeaderName", ItemNameHeaderName); }
						if (ItemNameHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemNameHeaderIndex", ItemNameHeaderIndex); }
						if (ItemDescriptionHeaderName != null) { cm.Parameters.AddWithValue("@ItemDescriptionHeaderName", ItemDescriptionHeaderName); }
						if (ItemDescriptionHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemDescriptionHeaderIndex", ItemDescriptionHeaderIndex); }
						if (ItemQuantityHeaderName != null) { cm.Parameters.AddWithValue("@ItemQuantityHeaderName", ItemQuantityHeaderName); }
						if (ItemQuantityHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemQuantityHeaderIndex", ItemQuantityHeaderIndex); }
						if (ItemQuantityUoMHeaderName != null) { cm.Parameters.AddWithValue("@ItemQuantityUoMHeaderName", ItemQuantityUoMHeaderName); }
						if (ItemQuantityUoMHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemQuantityUoMHeaderIndex", ItemQuantityUoMHeaderIndex); }
						// Unit price, discount and subtotal are each mapped on their own. This
						// command does not check that subtotal agrees with quantity times price.
						if (ItemUnitPriceHeaderName != null) { cm.Parameters.AddWithValue("@ItemUnitPriceHeaderName", ItemUnitPriceHeaderName); }
						if (ItemUnitPriceHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemUnitPriceHeaderIndex", ItemUnitPriceHeaderIndex); }
						if (ItemDiscountHeaderName != null) { cm.Parameters.AddWithValue("@ItemDiscountHeaderName", ItemDiscountHeaderName); }
						if (ItemDiscountHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemDiscountHeaderIndex", ItemDiscountHeaderIndex); }
						if (ItemVendorItemCodeHeaderName != null) { cm.Parameters.AddWithValue("@ItemVendorItemCodeHeaderName", ItemVendorItemCodeHeaderName); }
						if (ItemVendorItemCodeHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemVendorItemCodeHeaderIndex", ItemVendorItemCodeHeaderIndex); }
						if (ItemSubtotalHeaderName != null) { cm.Parameters.AddWithValue("@ItemSubtotalHeaderName", ItemSubtotalHeaderName); }
						if (ItemSubtotalHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemSubtotalHeaderIndex", ItemSubtotalHeaderIndex); }
						if (ItemTaxCodeIdHeaderName != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderName", ItemTaxCodeIdHeaderName); }
						if (ItemTaxCodeIdHeaderIndex != null) { cm.Parameters.AddWithValue("@ItemTaxCodeIdHeaderIndex", ItemTaxCodeIdHeaderIndex); }
						// The custom slots use the same paired parameters as the named fields, so
						// a fourth slot would need a field, a property pair and two lines here.
						if (Custom1HeaderName != null) { cm.Parameters.AddWithValue("@Custom1HeaderName", Custom1HeaderName); }
						if (Custom1HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom1HeaderIndex", Custom1HeaderIndex); }
						if (Custom2HeaderName != null) { cm.Parameters.AddWithValue("@Custom2HeaderName", Custom2HeaderName); }
						if (Custom2HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom2HeaderIndex", Custom2HeaderIndex); }
						if (Custom3HeaderName != null) { cm.Parameters.AddWithValue("@Custom3HeaderName", Custom3HeaderName); }
						if (Custom3HeaderIndex != null) { cm.Parameters.AddWithValue("@Custom3HeaderIndex", Custom3HeaderIndex); }
						// ExecuteNonQuery sends the call without reading any result, so success is
						// judged only by the absence of an exception. A failing procedure surfaces
						// as a SqlException from this line.
						cm.ExecuteNonQuery();
					}
				}
			}
		}

		public partial class CmdFetchImportMappings : RenrenexCommandBase
		{
			/// <summary>
			/// Heading text last saved for each purchase order field; null when the field was never mapped.
			/// </summary>
			private string _VendorIdHeaderName;
			/// <summary>
			/// Each heading name here is read back for display or reuse. Like the index values,
			/// null stands for a field that has no stored heading.
			/// </summary>
			private string _ContactNameHeaderName;
			private string _PhoneHeaderName;
			private string _VendorAddress1HeaderName;
			private string _VendorAddress2HeaderName;
			private string _VendorCityHeaderName;
			private string _VendorStateHeaderName;
			private string _VendorCountryHeaderName;
			private string _VendorPostalCodeHeaderName;
			private string _VendorAddressRemarksHeaderName;
			/// <summary>
			/// The ShipTo names follow the same order and naming as the Vendor block, matching the
			/// parameter names used by the save command.
			/// </summary>
			private string _ShipToCompanyNameHeaderName;
			private string _ShipToAddress1HeaderName;
			private string _ShipToAddress2HeaderName;
			private string _ShipToCityHeaderName;
			private string _ShipToStateHeaderName;
			private string _ShipToCountryHeaderName;
			private string _ShipToPostalCodeHeaderName;
			private string _ShipToAddressRemarksHeaderName;
			/// <summary>
			/// Order-level heading names start here, in the same sequence as the save command's
			/// parameters. Keeping that order makes the two lists easy to compare when editing.
			/// </summary>
			private string _CurrencyIdHeaderName;
			private string _ExchangeRateHeaderName;
			private string _OrderDateHeaderName;
			private string _OrderNumberHeaderName;
			private string _OrderRemarksHeaderName;
			private string _OrderExtraHeaderName;
			private string _DueDateHeaderName;
			private string _DatePaidHeaderName;
			private string _AmountPaidHeaderName;
			private string _RequestShipDateHeaderName;
			private string _VendorOrderNumberHeaderName;
			private string _LocationIdHeaderName;
			private string _PaymentTermsIdHeaderName;
			private string _PaymentMethodHeaderName;
			/// <summary>
			/// Tax heading names are kept one per field, matching the separate tax parameters on
			/// the save side.
			/// </summary>
			private string _OrderTaxCodeIdHeaderName;
			private string _Tax1RateHeaderName;
			private string _Tax2RateHeaderName;
			private string _CalculateTax2OnTax1HeaderName;
			private string _Tax1NameHeaderName;
			private string _Tax2NameHeaderName;
			private string _TaxOnShippingHeaderName;
			/// <summary>
			/// Item-level heading names start here; each pairs with an index property further down.
			/// </summary>
			private string _ItemNameHeaderName;
			private string _ItemDescriptionHeaderName;
			private string _ItemQuantityHeaderName;
			private string _ItemQuantityUoMHeaderName;
			private string _ItemUnitPriceHeaderName;
			private string _ItemDiscountHeaderName;
			private string _ItemVendorItemCodeHeaderName;
			private string _ItemSubtotalHeaderName;
			private string _ItemTaxCodeIdHeaderName;
			/// <summary>
			/// Custom slot names are plain strings and carry no meaning beyond the heading text.
			/// </summary>
			private string _Custom1HeaderName;
			private string _Custom2HeaderName;
			private string _Custom3HeaderName;

			/// <summary>
			/// Fetches the current user's saved mappings through the data portal.
			/// </summary>
			public static CmdFetchImportMappings FetchImportMappings()
			{
				// DataPortal.Execute runs a fresh, empty command through the CSLA data portal and
				// returns the executed instance. Callers must read values from the returned
				// object, not from one they created themselves. With a remote portal the returned
				// object is a different instance from the one passed in.
				return DataPortal.Execute<CmdFetchImportMappings>(new CmdFetchImportMappings());
			}

			/// <summary>
			/// Name and index properties come in pairs per field, in the same order as the save
			/// command. Copying a fetched mapping into a save command is therefore a field-by-field
			/// assignment of matching property names.
			/// </summary>
			public string VendorIdHeaderName { get { return _VendorIdHeaderName; } set { _VendorIdHeaderName = value; } }
			/// <summary>
			/// A null index means no column position was stored. Zero is a valid position, so
			/// callers should test for null rather than for a positive value.
			/// </summary>
			public int? VendorIdHeaderIndex { get { return _VendorIdHeaderIndex; } set { _VendorIdHeaderIndex = value; } }
			public string ContactNameHeaderName { get { return _ContactNameHeaderName; } set { _ContactNameHeaderName = value; } }
			public int? ContactNameHeaderIndex { get { return _ContactNameHeaderIndex; } set { _ContactNameHeaderIndex = value; } }
			public string PhoneHeaderName { get { return _PhoneHeaderName; } set { _PhoneHeaderName = value; } }
			public int? PhoneHeaderIndex { get { return _PhoneHeaderIndex; } set { _PhoneHeaderIndex = value; } }
			public string VendorAddress1HeaderName { get { return _VendorAddress1HeaderName; } set { _VendorAddress1HeaderName = value; } }
			public int? VendorAddress1HeaderIndex { get { return _VendorAddress1HeaderIndex; } set { _VendorAddress1HeaderIndex = value; } }
			public string VendorAddress2HeaderName { get { return _VendorAddress2HeaderName; } set { _VendorAddress2HeaderName = value; } }
			public int? VendorAddress2HeaderIndex { get { return _VendorAddress2HeaderIndex; } set { _VendorAddress2HeaderIndex = value; } }
			public string VendorCityHeaderName { get { return _VendorCityHeaderName; } set { _VendorCityHeaderName = value; } }
			public int? VendorCityHeaderIndex { get { return _VendorCityHeaderIndex; } set { _VendorCityHeaderIndex = value; } }
			public string VendorStateHeaderName { get { return _VendorStateHeaderName; } set { _VendorStateHeaderName = value; } }
			public int? VendorStateHeaderIndex { get { return _VendorStateHeaderIndex; } set { _VendorStateHeaderIndex = value; } }
			public string VendorCountryHeaderName { get { return _VendorCountryHeaderName; } set { _VendorCountryHeaderName = value; } }
			public int? VendorCountryHeaderIndex { get { return _VendorCountryHeaderIndex; } set { _VendorCountryHeaderIndex = value; } }
			public string VendorPostalCodeHeaderName { get { return _VendorPostalCodeHeaderName; } set { _VendorPostalCodeHeaderName = value; } }
			public int? VendorPostalCodeHeaderIndex { get { return _VendorPostalCodeHeaderIndex; } set { _VendorPostalCodeHeaderIndex = value; } }
			public string VendorAddressRemarksHeaderName { get { return _VendorAddressRemarksHeaderName; } set { _VendorAddressRemarksHeaderName = value; } }
			public int? VendorAddressRemarksHeaderIndex { get { return _VendorAddressRemarksHeaderIndex; } set { _VendorAddressRemarksHeaderIndex = value; } }
			/// <summary>
			/// As in the save command, these accessors do no validation; whatever the fetch
			/// produced, or a caller assigns, is returned unchanged.
			/// </summary>
			public string ShipToCompanyNameHeaderName { get { return _ShipToCompanyNameHeaderName; } set { _ShipToCompanyNameHeaderName = value; } }
			public int? ShipToCompanyNameHeaderIndex { get { return _ShipToCompanyNameHeaderIndex; } set { _ShipToCompanyNameHeaderIndex = value; } }
			public string ShipToAddress1HeaderName { get { return _ShipToAddress1HeaderName; } set { _ShipToAddress1HeaderName = value; } }
			public int? ShipToAddress1HeaderIndex { get { return _ShipToAddress1HeaderIndex; } set { _ShipToAddress1HeaderIndex = value; } }
			public string ShipToAddress2HeaderName { get { return _ShipToAddress2HeaderName; } set { _ShipToAddress2HeaderName = value; } }
			public int? ShipToAddress2HeaderIndex { get { return _ShipToAddress2HeaderIndex; } set { _ShipToAddress2HeaderIndex = value; } }
			public string ShipToCityHeaderName { get { return _ShipToCityHeaderName; } set { _ShipToCityHeaderName = value; } }
			public int? ShipToCityHeaderIndex { get { return _ShipToCityHeaderIndex; } set { _ShipToCityHeaderIndex = value; } }
			public string ShipToStateHeaderName { get { return _ShipToStateHeaderName; } set { _ShipToStateHeaderName = value; } }
			public int? ShipToStateHeaderIndex { get { return _ShipToStateHeaderIndex; } set { _ShipToStateHeaderIndex = value; } }
			public string ShipToCountryHeaderName { get { return _ShipToCountryHeaderName; } set { _ShipToCountryHeaderName = value; } }
			public int? ShipToCountryHeaderIndex { get { return _ShipToCountryHeaderIndex; } set { _ShipToCountryHeaderIndex = value; } }
			public string ShipToPostalCodeHeaderName { get { return _ShipToPostalCodeHeaderName; } set { _ShipToPostalCodeHeaderName = value; } }
			public int? ShipToPostalCodeHeaderIndex { get { return _ShipToPostalCodeHeaderIndex; } set { _ShipToPostalCodeHeaderIndex = value; } }
			public string ShipToAddressRemarksHeaderName { get { return _ShipToAddressRemarksHeaderName; } set { _ShipToAddressRemarksHeaderName = value; } }
			public int? ShipToAddressRemarksHeaderIndex { get { return _ShipToAddressRemarksHeaderIndex; } set { _ShipToAddressRemarksHeaderIndex = value; } }
			/// <summary>
			/// Setters are public, so a fetched mapping object can be edited in place; nothing here
			/// saves it back without a separate save command.
			/// </summary>
			public string CurrencyIdHeaderName { get { return _CurrencyIdHeaderName; } set { _CurrencyIdHeaderName = value; } }
			public int? CurrencyIdHeaderIndex { get { return _CurrencyIdHeaderIndex; } set { _CurrencyIdHeaderIndex = value; } }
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
			public string DueDateHeaderName { get { return _DueDateHeaderName; } set { _DueDateHeaderName = value; } }
			public int? DueDateHeaderIndex { get { return _DueDateHeaderIndex; } set { _DueDateHeaderIndex = value; } }
			public string DatePaidHeaderName { get { return _DatePaidHeaderName; } set { _DatePaidHeaderName = value; } }
			public int? DatePaidHeaderIndex { get { return _DatePaidHeaderIndex; } set { _DatePaidHeaderIndex = value; } }
			public string AmountPaidHeaderName { get { return _AmountPaidHeaderName; } set { _AmountPaidHeaderName = value; } }
			public int? AmountPaidHeaderIndex { get { return _AmountPaidHeaderIndex; } set { _AmountPaidHeaderIndex = value; } }
			public string RequestShipDateHeaderName { get { return _RequestShipDateHeaderName; } set { _RequestShipDateHeaderName = value; } }
			public int? RequestShipDateHeaderIndex { get { return _RequestShipDateHeaderIndex; } set { _RequestShipDateHeaderIndex = value; } }
			public string VendorOrderNumberHeaderName { get { return _VendorOrderNumberHeaderName; } set { _VendorOrderNumberHeaderName = value; } }
			public int? VendorOrderNumberHeaderIndex { get { return _VendorOrderNumberHeaderIndex; } set { _VendorOrderNumberHeaderIndex = value; } }
			public string LocationIdHeaderName { get { return _LocationIdHeaderName; } set { _LocationIdHeaderName = value; } }
			public int? LocationIdHeaderIndex { get { return _LocationIdHeaderIndex; } set { _LocationIdHeaderIndex = value; } }
			public string PaymentTermsIdHeaderName { get { return _PaymentTermsIdHeaderName; } set { _PaymentTermsIdHeaderName = value; } }
			public int? PaymentTermsIdHeaderIndex { get { return _PaymentTermsIdHeaderIndex; } set { _PaymentTermsIdHeaderIndex = value; } }
			public string PaymentMethodHeaderName { get { return _PaymentMethodHeaderName; } set { _PaymentMethodHeaderName = value; } }
			public int? PaymentMethodHeaderIndex { get { return _PaymentMethodHeaderIndex; } set { _PaymentMethodHeaderIndex = value; } }
			public string OrderTaxCodeIdHeaderName { get { return _OrderTaxCodeIdHeaderName; } set { _OrderTaxCodeIdHeaderName = value; } }
			public int? OrderTaxCodeIdHeaderIndex { get { return _OrderTaxCodeIdHeaderIndex; } set { _OrderTaxCodeIdHeaderIndex = value; } }
			/// <summary>
			/// Tax rate and tax name mappings are exposed separately, so a caller can find a rate
			/// column mapped without a name column, or the reverse.
			/// </summary>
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
			/// <summary>
			/// Item properties mirror the item parameters of the save command one for one.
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
			public string ItemVendorItemCodeHeaderName { get { return _ItemVendorItemCodeHeaderName; } set { _ItemVendorItemCodeHeaderName = value; } }
			public int? ItemVendorItemCodeHeaderIndex { get { return _ItemVendorItemCodeHeaderIndex; } set { _ItemVendorItemCodeHeaderIndex = value; } }
			public string ItemSubtotalHeaderName { get { return _ItemSubtotalHeaderName; } set { _ItemSubtotalHeaderName = value; } }
			public int? ItemSubtotalHeaderIndex { get { return _ItemSubtotalHeaderIndex; } set { _ItemSubtotalHeaderIndex = value; } }
			public string ItemTaxCodeIdHeaderName { get { return _ItemTaxCodeIdHeaderName; } set { _ItemTaxCodeIdHeaderName = value; } }
			public int? ItemTaxCodeIdHeaderIndex { get { return _ItemTaxCodeIdHeaderIndex; } set { _ItemTaxCodeIdHeaderIndex = value; } }
			/// <summary>
			/// The custom properties close the list. Any new field must be added here as well as to
			/// the fields and the save parameters for a round trip to preserve it.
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
