/*
 * Works out which CSV column feeds each generic sales-order field during import, using a mapping
 * saved in the database. FetchMappings loads the saved mapping through CmdFetchImportMappings.
 * When the parsed file has a header row, it finds each field's column by the saved header name
 * first and then by a default heading built from the field name. When the file has no header row,
 * it copies the saved column positions as they are. The lookup helpers scan the parse result's
 * list of field mappings in order. A nested command class holds one header name and one nullable
 * column index per field for saving a mapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using System.Reflection;
using log4net;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// All functionality regarding import and export mappings for GENERIC Sales Orders.
    /// </summary>
    public partial class GenImpExpMappingSalesOrder : IImpExpMapping
    {
        /// <summary>
        /// Logging object.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Command Objects

        /// <summary>
        /// Command Object Class for saving import mappings.
        /// </summary>
        private partial class CmdSaveImportMappings : RenrenexCommandBase
        {
            #region Properties

            /// <summary>
            /// Backing store for CustomerIdHeaderName. It starts as null, meaning no header name is
            /// held until one is set. The property passes values through unchanged, so empty or
            /// padded names are kept as given. For this field FetchMappings falls back to the
            /// heading "Customer", because GetDefaultHeading drops the trailing "Id".
            /// </summary>
            private string _CustomerIdHeaderName = null;
            /// <summary>
            /// The column header name for the CustomerId field.
            /// </summary>
            public string CustomerIdHeaderName
            {
                // Returns whatever was last set, or null if nothing was; there is no lookup,
                // trimming or case folding here.
                get { return _CustomerIdHeaderName; }
                set { _CustomerIdHeaderName = value; }
            }

            /// <summary>
            /// The column index for the CustomerId field.
            /// </summary>
            public int? CustomerIdHeaderIndex
            {
                // Nullable so that an unmapped field can be told apart from a field mapped to
                // column 0. The value is stored without a range check, so a negative index or one
                // beyond the file's column count is kept as given.
                get { return _CustomerIdHeaderIndex; }
                set { _CustomerIdHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. ContactName has no "Id" suffix, so in FetchMappings its default
            /// heading is "ContactName" itself.
            /// </summary>
            private string _ContactNameHeaderName = null;
            /// <summary>
            /// The column header name for the ContactName field.
            /// </summary>
            public string ContactNameHeaderName
            {
                get { return _ContactNameHeaderName; }
                set { _ContactNameHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ContactName field.
            /// </summary>
            public int? ContactNameHeaderIndex
            {
                // Like every index property in this class, a null here stands for "no column"
                // rather than for column 0.
                get { return _ContactNameHeaderIndex; }
                set { _ContactNameHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. "Phone" has no "Id" suffix, so FetchMappings uses "Phone" unchanged
            /// as the fallback heading.
            /// </summary>
            private string _PhoneHeaderName = null;
            /// <summary>
            /// The column header name for the Phone field.
            /// </summary>
            public string PhoneHeaderName
            {
                get { return _PhoneHeaderName; }
                set { _PhoneHeaderName = value; }
            }

            /// <summary>
            /// The column index for the Phone field.
            /// </summary>
            public int? PhoneHeaderIndex
            {
                get { return _PhoneHeaderIndex; }
                set { _PhoneHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. In FetchMappings the fallback heading for this field is "Email",
            /// which is the field name unchanged.
            /// </summary>
            private string _EmailHeaderName = null;
            /// <summary>
            /// The column header name for the Email field.
            /// </summary>
            public string EmailHeaderName
            {
                get { return _EmailHeaderName; }
                set { _EmailHeaderName = value; }
            }

            /// <summary>
            /// The column index for the Email field.
            /// </summary>
            public int? EmailHeaderIndex
            {
                get { return _EmailHeaderIndex; }
                set { _EmailHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The name ends in a digit rather than "Id", so its default heading in
            /// FetchMappings stays "BillingAddress1". The digit is what tells it apart from the
            /// BillingAddress2 pair that follows.
            /// </summary>
            private string _BillingAddress1HeaderName = null;
            /// <summary>
            /// The column header name for the BillingAddress1 field.
            /// </summary>
            public string BillingAddress1HeaderName
            {
                get { return _BillingAddress1HeaderName; }
                set { _BillingAddress1HeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingAddress1 field.
            /// </summary>
            public int? BillingAddress1HeaderIndex
            {
                get { return _BillingAddress1HeaderIndex; }
                set { _BillingAddress1HeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. It pairs with BillingAddress1, and the two are stored and resolved
            /// independently, so a file may map one line of the billing address and not the other.
            /// </summary>
            private string _BillingAddress2HeaderName = null;
            /// <summary>
            /// The column header name for the BillingAddress2 field.
            /// </summary>
            public string BillingAddress2HeaderName
            {
                get { return _BillingAddress2HeaderName; }
                set { _BillingAddress2HeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingAddress2 field.
            /// </summary>
            public int? BillingAddress2HeaderIndex
            {
                get { return _BillingAddress2HeaderIndex; }
                set { _BillingAddress2HeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "BillingCity", unchanged.
            /// </summary>
            private string _BillingCityHeaderName = null;
            /// <summary>
            /// The column header name for the BillingCity field.
            /// </summary>
            public string BillingCityHeaderName
            {
                get { return _BillingCityHeaderName; }
                set { _BillingCityHeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingCity field.
            /// </summary>
            public int? BillingCityHeaderIndex
            {
                get { return _BillingCityHeaderIndex; }
                set { _BillingCityHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "BillingState", unchanged.
            /// </summary>
            private string _BillingStateHeaderName = null;
            /// <summary>
            /// The column header name for the BillingState field.
            /// </summary>
            public string BillingStateHeaderName
            {
                get { return _BillingStateHeaderName; }
                set { _BillingStateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingState field.
            /// </summary>
            public int? BillingStateHeaderIndex
            {
                get { return _BillingStateHeaderIndex; }
                set { _BillingStateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "BillingCountry",
            /// unchanged.
            /// </summary>
            private string _BillingCountryHeaderName = null;
            /// <summary>
            /// The column header name for the BillingCountry field.
            /// </summary>
            public string BillingCountryHeaderName
            {
                get { return _BillingCountryHeaderName; }
                set { _BillingCountryHeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingCountry field.
            /// </summary>
            public int? BillingCountryHeaderIndex
            {
                get { return _BillingCountryHeaderIndex; }
                set { _BillingCountryHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "BillingPostalCode",
            /// unchanged.
            /// </summary>
            private string _BillingPostalCodeHeaderName = null;
            /// <summary>
            /// The column header name for the BillingPostalCode field.
            /// </summary>
            public string BillingPostalCodeHeaderName
            {
                get { return _BillingPostalCodeHeaderName; }
                set { _BillingPostalCodeHeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingPostalCode field.
            /// </summary>
            public int? BillingPostalCodeHeaderIndex
            {
                get { return _BillingPostalCodeHeaderIndex; }
                set { _BillingPostalCodeHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. This is the last of the billing-address group; the shipping group
            /// below mirrors it field for field.
            /// </summary>
            private string _BillingAddressRemarksHeaderName = null;
            /// <summary>
            /// The column header name for the BillingAddressRemarks field.
            /// </summary>
            public string BillingAddressRemarksHeaderName
            {
                get { return _BillingAddressRemarksHeaderName; }
                set { _BillingAddressRemarksHeaderName = value; }
            }

            /// <summary>
            /// The column index for the BillingAddressRemarks field.
            /// </summary>
            public int? BillingAddressRemarksHeaderIndex
            {
                get { return _BillingAddressRemarksHeaderIndex; }
                set { _BillingAddressRemarksHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. It uses the "ShipTo" prefix rather than "Shipping", so its default
            /// heading in FetchMappings is "ShipToCompanyName", and a column headed
            /// "ShippingCompanyName" would not match it.
            /// </summary>
            private string _ShipToCompanyNameHeaderName = null;
            /// <summary>
            /// The column header name for the ShipToCompanyName field.
            /// </summary>
            public string ShipToCompanyNameHeaderName
            {
                get { return _ShipToCompanyNameHeaderName; }
                set { _ShipToCompanyNameHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShipToCompanyName field.
            /// </summary>
            public int? ShipToCompanyNameHeaderIndex
            {
                get { return _ShipToCompanyNameHeaderIndex; }
                set { _ShipToCompanyNameHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. It is the shipping counterpart of BillingAddress1, and the default
            /// heading stays "ShippingAddress1".
            /// </summary>
            private string _ShippingAddress1HeaderName = null;
            /// <summary>
            /// The column header name for the ShippingAddress1 field.
            /// </summary>
            public string ShippingAddress1HeaderName
            {
                get { return _ShippingAddress1HeaderName; }
                set { _ShippingAddress1HeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingAddress1 field.
            /// </summary>
            public int? ShippingAddress1HeaderIndex
            {
                get { return _ShippingAddress1HeaderIndex; }
                set { _ShippingAddress1HeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The default heading in FetchMappings stays "ShippingAddress2".
            /// </summary>
            private string _ShippingAddress2HeaderName = null;
            /// <summary>
            /// The column header name for the ShippingAddress2 field.
            /// </summary>
            public string ShippingAddress2HeaderName
            {
                get { return _ShippingAddress2HeaderName; }
                set { _ShippingAddress2HeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingAddress2 field.
            /// </summary>
            public int? ShippingAddress2HeaderIndex
            {
                get { return _ShippingAddress2HeaderIndex; }
                set { _ShippingAddress2HeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The default heading in FetchMappings stays "ShippingCity".
            /// </summary>
            private string _ShippingCityHeaderName = null;
            /// <summary>
            /// The column header name for the ShippingCity field.
            /// </summary>
            public string ShippingCityHeaderName
            {
                get { return _ShippingCityHeaderName; }
                set { _ShippingCityHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingCity field.
            /// </summary>
            public int? ShippingCityHeaderIndex
            {
                get { return _ShippingCityHeaderIndex; }
                set { _ShippingCityHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The default heading in FetchMappings stays "ShippingState".
            /// </summary>
            private string _ShippingStateHeaderName = null;
            /// <summary>
            /// The column header name for the ShippingState field.
            /// </summary>
            public string ShippingStateHeaderName
            {
                get { return _ShippingStateHeaderName; }
                set { _ShippingStateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingState field.
            /// </summary>
            public int? ShippingStateHeaderIndex
            {
                get { return _ShippingStateHeaderIndex; }
                set { _ShippingStateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The default heading in FetchMappings stays "ShippingCountry".
            /// </summary>
            private string _ShippingCountryHeaderName = null;
            /// <summary>
            /// The column header name for the ShippingCountry field.
            /// </summary>
            public string ShippingCountryHeaderName
            {
                get { return _ShippingCountryHeaderName; }
                set { _ShippingCountryHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingCountry field.
            /// </summary>
            public int? ShippingCountryHeaderIndex
            {
                get { return _ShippingCountryHeaderIndex; }
                set { _ShippingCountryHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The default heading in FetchMappings stays "ShippingPostalCode".
            /// </summary>
            private string _ShippingPostalCodeHeaderName = null;
            /// <summary>
            /// The column header name for the ShippingPostalCode field.
            /// </summary>
            public string ShippingPostalCodeHeaderName
            {
                get { return _ShippingPostalCodeHeaderName; }
                set { _ShippingPostalCodeHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingPostalCode field.
            /// </summary>
            public int? ShippingPostalCodeHeaderIndex
            {
                get { return _ShippingPostalCodeHeaderIndex; }
                set { _ShippingPostalCodeHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. This is the last field of the shipping-address group.
            /// </summary>
            private string _ShippingAddressRemarksHeaderName = null;
            /// <summary>
            /// The column header name for the ShippingAddressRemarks field.
            /// </summary>
            public string ShippingAddressRemarksHeaderName
            {
                get { return _ShippingAddressRemarksHeaderName; }
                set { _ShippingAddressRemarksHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ShippingAddressRemarks field.
            /// </summary>
            public int? ShippingAddressRemarksHeaderIndex
            {
                get { return _ShippingAddressRemarksHeaderIndex; }
                set { _ShippingAddressRemarksHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The name ends in "Id", so FetchMappings falls back to the heading
            /// "Currency" for this field.
            /// </summary>
            private string _CurrencyIdHeaderName = null;
            /// <summary>
            /// The column header name for the CurrencyId field.
            /// </summary>
            public string CurrencyIdHeaderName
            {
                get { return _CurrencyIdHeaderName; }
                set { _CurrencyIdHeaderName = value; }
            }

            /// <summary>
            /// The column index for the CurrencyId field.
            /// </summary>
            public int? CurrencyIdHeaderIndex
            {
                get { return _CurrencyIdHeaderIndex; }
                set { _CurrencyIdHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The trailing "Id" is dropped for the fallback, giving the heading
            /// "PricingScheme".
            /// </summary>
            private string _PricingSchemeIdHeaderName = null;
            /// <summary>
            /// The column header name for the PricingSchemeId field.
            /// </summary>
            public string PricingSchemeIdHeaderName
            {
                get { return _PricingSchemeIdHeaderName; }
                set { _PricingSchemeIdHeaderName = value; }
            }

            /// <summary>
            /// The column index for the PricingSchemeId field.
            /// </summary>
            public int? PricingSchemeIdHeaderIndex
            {
                get { return _PricingSchemeIdHeaderIndex; }
                set { _PricingSchemeIdHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "ExchangeRate", unchanged.
            /// </summary>
            private string _ExchangeRateHeaderName = null;
            /// <summary>
            /// The column header name for the ExchangeRate field.
            /// </summary>
            public string ExchangeRateHeaderName
            {
                get { return _ExchangeRateHeaderName; }
                set { _ExchangeRateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the ExchangeRate field.
            /// </summary>
            public int? ExchangeRateHeaderIndex
            {
                get { return _ExchangeRateHeaderIndex; }
                set { _ExchangeRateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. This is the first of several date fields. Each one resolves only to
            /// a column index here; nothing in this file parses the dates.
            /// </summary>
            private string _OrderDateHeaderName = null;
            /// <summary>
            /// The column header name for the OrderDate field.
            /// </summary>
            public string OrderDateHeaderName
            {
                get { return _OrderDateHeaderName; }
                set { _OrderDateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the OrderDate field.
            /// </summary>
            public int? OrderDateHeaderIndex
            {
                get { return _OrderDateHeaderIndex; }
                set { _OrderDateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "OrderNumber", unchanged.
            /// </summary>
            private string _OrderNumberHeaderName = null;
            /// <summary>
            /// The column header name for the OrderNumber field.
            /// </summary>
            public string OrderNumberHeaderName
            {
                get { return _OrderNumberHeaderName; }
                set { _OrderNumberHeaderName = value; }
            }

            /// <summary>
            /// The column index for the OrderNumber field.
            /// </summary>
            public int? OrderNumberHeaderIndex
            {
                get { return _OrderNumberHeaderIndex; }
                set { _OrderNumberHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "OrderRemarks", unchanged.
            /// </summary>
            private string _OrderRemarksHeaderName = null;
            /// <summary>
            /// The column header name for the OrderRemarks field.
            /// </summary>
            public string OrderRemarksHeaderName
            {
                get { return _OrderRemarksHeaderName; }
                set { _OrderRemarksHeaderName = value; }
            }

            /// <summary>
            /// The column index for the OrderRemarks field.
            /// </summary>
            public int? OrderRemarksHeaderIndex
            {
                get { return _OrderRemarksHeaderIndex; }
                set { _OrderRemarksHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "OrderExtra", unchanged.
            /// </summary>
            private string _OrderExtraHeaderName = null;
            /// <summary>
            /// The column header name for the OrderExtra field.
            /// </summary>
            public string OrderExtraHeaderName
            {
                get { return _OrderExtraHeaderName; }
                set { _OrderExtraHeaderName = value; }
            }

            /// <summary>
            /// The column index for the OrderExtra field.
            /// </summary>
            public int? OrderExtraHeaderIndex
            {
                get { return _OrderExtraHeaderIndex; }
                set { _OrderExtraHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "InvoicedDate", unchanged.
            /// </summary>
            private string _InvoicedDateHeaderName = null;
            /// <summary>
            /// The column header name for the InvoicedDate field.
            /// </summary>
            public string InvoicedDateHeaderName
            {
                get { return _InvoicedDateHeaderName; }
                set { _InvoicedDateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the InvoicedDate field.
            /// </summary>
            public int? InvoicedDateHeaderIndex
            {
                get { return _InvoicedDateHeaderIndex; }
                set { _InvoicedDateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "DueDate", unchanged.
            /// </summary>
            private string _DueDateHeaderName = null;
            /// <summary>
            /// The column header name for the DueDate field.
            /// </summary>
            public string DueDateHeaderName
            {
                get { return _DueDateHeaderName; }
                set { _DueDateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the DueDate field.
            /// </summary>
            public int? DueDateHeaderIndex
            {
                get { return _DueDateHeaderIndex; }
                set { _DueDateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. "DatePaid" ends in a lowercase "id". GetDefaultHeading's suffix test
            /// is case-sensitive, so the fallback heading stays "DatePaid" rather than losing two
            /// characters.
            /// </summary>
            private string _DatePaidHeaderName = null;
            /// <summary>
            /// The column header name for the DatePaid field.
            /// </summary>
            public string DatePaidHeaderName
            {
                get { return _DatePaidHeaderName; }
                set { _DatePaidHeaderName = value; }
            }

            /// <summary>
            /// The column index for the DatePaid field.
            /// </summary>
            public int? DatePaidHeaderIndex
            {
                get { return _DatePaidHeaderIndex; }
                set { _DatePaidHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. As with DatePaid, the lowercase "id" ending does not trigger suffix
            /// removal, so the fallback heading is "AmountPaid".
            /// </summary>
            private string _AmountPaidHeaderName = null;
            /// <summary>
            /// The column header name for the AmountPaid field.
            /// </summary>
            public string AmountPaidHeaderName
            {
                get { return _AmountPaidHeaderName; }
                set { _AmountPaidHeaderName = value; }
            }

            /// <summary>
            /// The column index for the AmountPaid field.
            /// </summary>
            public int? AmountPaidHeaderIndex
            {
                get { return _AmountPaidHeaderIndex; }
                set { _AmountPaidHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "RequestShipDate",
            /// unchanged.
            /// </summary>
            private string _RequestShipDateHeaderName = null;
            /// <summary>
            /// The column header name for the RequestShipDate field.
            /// </summary>
            public string RequestShipDateHeaderName
            {
                get { return _RequestShipDateHeaderName; }
                set { _RequestShipDateHeaderName = value; }
            }

            /// <summary>
            /// The column index for the RequestShipDate field.
            /// </summary>
            public int? RequestShipDateHeaderIndex
            {
                get { return _RequestShipDateHeaderIndex; }
                set { _RequestShipDateHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The name ends in "Number", so the fallback heading stays "PONumber".
            /// </summary>
            private string _PONumberHeaderName = null;
            /// <summary>
            /// The column header name for the PONumber field.
            /// </summary>
            public string PONumberHeaderName
            {
                get { return _PONumberHeaderName; }
                set { _PONumberHeaderName = value; }
            }

            /// <summary>
            /// The column index for the PONumber field.
            /// </summary>
            public int? PONumberHeaderIndex
            {
                get { return _PONumberHeaderIndex; }
                set { _PONumberHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "SalesRep", unchanged.
            /// </summary>
            private string _SalesRepHeaderName = null;
            /// <summary>
            /// The column header name for the SalesRep field.
            /// </summary>
            public string SalesRepHeaderName
            {
                get { return _SalesRepHeaderName; }
                set { _SalesRepHeaderName = value; }
            }

            /// <summary>
            /// The column index for the SalesRep field.
            /// </summary>
            public int? SalesRepHeaderIndex
            {
                get { return _SalesRepHeaderIndex; }
                set { _SalesRepHeaderIndex = value; }
            }

            /// <summary>
            /// Null until set. The trailing "Id" is dropped, so FetchMappings falls back to the
            /// heading "Location".
            /// </summary>
            private string _LocationIdHeaderName = null;
            /// <summary>
            /// The column header name for the LocationId field.
            /// </summary>
            public string LocationIdHeaderName
            {
                get { return _LocationIdHeaderName; }
                set { _LocationIdHeaderName = value; }
            }

            /// <summary>
            /// The column index for the LocationId field.
            /// </summary>
            public int? LocationIdHeaderIndex
            {
                get { return _LocationIdHeaderIndex; }
                set { _LocationIdHeaderIndex = value; }
            }

            /// <summary>
            /// Header-name fields for the payment, tax, line-item and custom columns, each starting
            /// as null. FetchMappings resolves the same fields, falling back to "PaymentTerms" for
            /// this one.
            /// </summary>
            private string _PaymentTermsIdHeaderName = null;
            /// <summary>
            /// Null until set. There is no "Id" suffix, so the fallback heading in FetchMappings
            /// stays "PaymentMethod".
            /// </summary>
            private string _PaymentMethodHeaderName = null;
            /// <summary>
            /// Null until set. The fallback heading drops the trailing "Id" and becomes
            /// "OrderTaxCode".
            /// </summary>
            private string _OrderTaxCodeIdHeaderName = null;
            private string _Tax1RateHeaderName = null;
            private string _Tax2RateHeaderName = null;
            /// <summary>
            /// Null until set. The name ends in "Tax1", so the fallback heading is the full
            /// "CalculateTax2OnTax1".
            /// </summary>
            private string _CalculateTax2OnTax1HeaderName = null;
            private string _Tax1NameHeaderName = null;
            private string _Tax2NameHeaderName = null;
            private string _TaxOnShippingHeaderName = null;
            /// <summary>
            /// Null until set. This is the first of the line-item fields, whose fallback headings
            /// all keep their full names except ItemTaxCodeId.
            /// </summary>
            private string _ItemNameHeaderName = null;
            private string _ItemDescriptionHeaderName = null;
            private string _ItemQuantityHeaderName = null;
            private string _ItemQuantityUoMHeaderName = null;
            private string _ItemUnitPriceHeaderName = null;
            private string _ItemDiscountHeaderName = null;
            private string _ItemSubtotalHeaderName = null;
            /// <summary>
            /// Null until set. The fallback heading in FetchMappings is "ItemTaxCode", after the
            /// trailing "Id" is dropped.
            /// </summary>
            private string _ItemTaxCodeIdHeaderName = null;
            /// <summary>
            /// Null until set. Custom1 to Custom3 end in digits, so their fallback headings are the
            /// names themselves.
            /// </summary>
            private string _Custom1HeaderName = null;
            private string _Custom2HeaderName = null;
            private string _Custom3HeaderName = null;
            #endregion
        }

        #endregion

        #region Fetch Mappings

        /// <summary>
        /// Get the import mappings from the database and apply them to the current parse result.
        /// </summary>
        /// <param name="parseResult"></param>
        public virtual void FetchMappings(CSVParseResult parseResult)
        {
            // Everything runs inside one try block, so a failed database fetch or a null
            // parseResult is logged and swallowed rather than thrown. Properties assigned before a
            // failure keep their new values, and the ones after it keep their previous values.
            try
            {
                // Loads the saved mapping in a single call. Both branches below read only from
                // this object, so if the call throws, no index property is changed.
                CmdFetchImportMappings cmd = CmdFetchImportMappings.FetchImportMappings();

                // With a header row, saved column names are preferred over saved positions. A file
                // whose columns have been reordered therefore still maps correctly as long as its
                // headings match. Without a header row, only positions are available.
                if (parseResult.HasHeaders)
                {
                    // Each line tries the saved name, then the default heading. For example, with
                    // headers "Customer" at 0 and "Phone" at 1 and a saved name "Client", "Client"
                    // finds nothing, GetDefaultHeading("CustomerId") gives "Customer", and
                    // CustomerIdHeaderIndex becomes 0. If neither name matched, it would become
                    // null.
                    CustomerIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CustomerIdHeaderName, GetDefaultHeading("CustomerId"));
                    // "ContactName" has no "Id" suffix, so the fallback heading is the property
                    // name itself.
                    ContactNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ContactNameHeaderName, GetDefaultHeading("ContactName"));
                    PhoneHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PhoneHeaderName, GetDefaultHeading("Phone"));
                    EmailHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.EmailHeaderName, GetDefaultHeading("Email"));
                    BillingAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingAddress1HeaderName, GetDefaultHeading("BillingAddress1"));
                    BillingAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingAddress2HeaderName, GetDefaultHeading("BillingAddress2"));
                    BillingCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingCityHeaderName, GetDefaultHeading("BillingCity"));
                    BillingStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingStateHeaderName, GetDefaultHeading("BillingState"));
                    BillingCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingCountryHeaderName, GetDefaultHeading("BillingCountry"));
                    BillingPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingPostalCodeHeaderName, GetDefaultHeading("BillingPostalCode"));
                    BillingAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.BillingAddressRemarksHeaderName, GetDefaultHeading("BillingAddressRemarks"));
                    ShipToCompanyNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShipToCompanyNameHeaderName, GetDefaultHeading("ShipToCompanyName"));
                    ShippingAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingAddress1HeaderName, GetDefaultHeading("ShippingAddress1"));
                    ShippingAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingAddress2HeaderName, GetDefaultHeading("ShippingAddress2"));
                    ShippingCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingCityHeaderName, GetDefaultHeading("ShippingCity"));
                    ShippingStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingStateHeaderName, GetDefaultHeading("ShippingState"));
                    ShippingCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingCountryHeaderName, GetDefaultHeading("ShippingCountry"));
                    ShippingPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingPostalCodeHeaderName, GetDefaultHeading("ShippingPostalCode"));
                    ShippingAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ShippingAddressRemarksHeaderName, GetDefaultHeading("ShippingAddressRemarks"));
                    // The fallback heading here is "Currency", because GetDefaultHeading strips
                    // the trailing "Id".
                    CurrencyIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CurrencyIdHeaderName, GetDefaultHeading("CurrencyId"));
                    PricingSchemeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PricingSchemeIdHeaderName, GetDefaultHeading("PricingSchemeId"));
                    ExchangeRateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ExchangeRateHeaderName, GetDefaultHeading("ExchangeRate"));
                    // The date and number fields that follow fall back to their full names,
                    // because none of them ends in "Id".
                    OrderDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.OrderDateHeaderName, GetDefaultHeading("OrderDate"));
                    OrderNumberHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.OrderNumberHeaderName, GetDefaultHeading("OrderNumber"));
                    OrderRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.OrderRemarksHeaderName, GetDefaultHeading("OrderRemarks"));
                    OrderExtraHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.OrderExtraHeaderName, GetDefaultHeading("OrderExtra"));
                    InvoicedDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.InvoicedDateHeaderName, GetDefaultHeading("InvoicedDate"));
                    DueDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DueDateHeaderName, GetDefaultHeading("DueDate"));
                    // "DatePaid" keeps its full name as the fallback, because the lowercase "id"
                    // does not satisfy the case-sensitive "Id" test.
                    DatePaidHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.DatePaidHeaderName, GetDefaultHeading("DatePaid"));
                    AmountPaidHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.AmountPaidHeaderName, GetDefaultHeading("AmountPaid"));
                    RequestShipDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.RequestShipDateHeaderName, GetDefaultHeading("RequestShipDate"));
                    PONumberHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PONumberHeaderName, GetDefaultHeading("PONumber"));
                    SalesRepHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.SalesRepHeaderName, GetDefaultHeading("SalesRep"));
                    LocationIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.LocationIdHeaderName, GetDefaultHeading("LocationId"));
                    // The payment, tax, line-item and custom fields follow the same
                    // saved-then-default pattern. PaymentTermsId falls back to "PaymentTerms".
                    PaymentTermsIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PaymentTermsIdHeaderName, GetDefaultHeading("PaymentTermsId"));
                    PaymentMethodHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.PaymentMethodHeaderName, GetDefaultHeading("PaymentMethod"));
                    // The fallback heading is "OrderTaxCode".
                    OrderTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.OrderTaxCodeIdHeaderName, GetDefaultHeading("OrderTaxCodeId"));
                    Tax1RateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Tax1RateHeaderName, GetDefaultHeading("Tax1Rate"));
                    Tax2RateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Tax2RateHeaderName, GetDefaultHeading("Tax2Rate"));
                    CalculateTax2OnTax1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.CalculateTax2OnTax1HeaderName, GetDefaultHeading("CalculateTax2OnTax1"));
                    Tax1NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Tax1NameHeaderName, GetDefaultHeading("Tax1Name"));
                    Tax2NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Tax2NameHeaderName, GetDefaultHeading("Tax2Name"));
                    TaxOnShippingHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.TaxOnShippingHeaderName, GetDefaultHeading("TaxOnShipping"));
                    // The line-item columns are resolved the same way as the order-level ones,
                    // each on its own. A file may therefore map some item fields and leave others
                    // null.
                    ItemNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemNameHeaderName, GetDefaultHeading("ItemName"));
                    ItemDescriptionHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemDescriptionHeaderName, GetDefaultHeading("ItemDescription"));
                    ItemQuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemQuantityHeaderName, GetDefaultHeading("ItemQuantity"));
                    ItemQuantityUoMHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemQuantityUoMHeaderName, GetDefaultHeading("ItemQuantityUoM"));
                    ItemUnitPriceHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemUnitPriceHeaderName, GetDefaultHeading("ItemUnitPrice"));
                    ItemDiscountHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemDiscountHeaderName, GetDefaultHeading("ItemDiscount"));
                    ItemSubtotalHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemSubtotalHeaderName, GetDefaultHeading("ItemSubtotal"));
                    // The fallback heading is "ItemTaxCode".
                    ItemTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.ItemTaxCodeIdHeaderName, GetDefaultHeading("ItemTaxCodeId"));
                    // Custom1 to Custom3 end in digits, so their fallback headings are "Custom1",
                    // "Custom2" and "Custom3".
                    Custom1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom1HeaderName, GetDefaultHeading("Custom1"));
                    Custom2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom2HeaderName, GetDefaultHeading("Custom2"));
                    Custom3HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, cmd.Custom3HeaderName, GetDefaultHeading("Custom3"));
                }
                else
                {
                    // With no headings to match, the saved positions are copied as they are, nulls
                    // included. They are not checked against the number of columns in this file,
                    // and the saved header names are ignored.
                    CustomerIdHeaderIndex = cmd.CustomerIdHeaderIndex;
                    ContactNameHeaderIndex = cmd.ContactNameHeaderIndex;
                    PhoneHeaderIndex = cmd.PhoneHeaderIndex;
                    EmailHeaderIndex = cmd.EmailHeaderIndex;
                    BillingAddress1HeaderIndex = cmd.BillingAddress1HeaderIndex;
                    BillingAddress2HeaderIndex = cmd.BillingAddress2HeaderIndex;
                    BillingCityHeaderIndex = cmd.BillingCityHeaderIndex;
                    BillingStateHeaderIndex = cmd.BillingStateHeaderIndex;
                    BillingCountryHeaderIndex = cmd.BillingCountryHeaderIndex;
                    BillingPostalCodeHeaderIndex = cmd.BillingPostalCodeHeaderIndex;
                    BillingAddressRemarksHeaderIndex = cmd.BillingAddressRemarksHeaderIndex;
                    ShipToCompanyNameHeaderIndex = cmd.ShipToCompanyNameHeaderIndex;
                    ShippingAddress1HeaderIndex = cmd.ShippingAddress1HeaderIndex;
                    ShippingAddress2HeaderIndex = cmd.ShippingAddress2HeaderIndex;
                    ShippingCityHeaderIndex = cmd.ShippingCityHeaderIndex;
                    ShippingStateHeaderIndex = cmd.ShippingStateHeaderIndex;
                    ShippingCountryHeaderIndex = cmd.ShippingCountryHeaderIndex;
                    ShippingPostalCodeHeaderIndex = cmd.ShippingPostalCodeHeaderIndex;
                    ShippingAddressRemarksHeaderIndex = cmd.ShippingAddressRemarksHeaderIndex;
                    CurrencyIdHeaderIndex = cmd.CurrencyIdHeaderIndex;
                    PricingSchemeIdHeaderIndex = cmd.PricingSchemeIdHeaderIndex;
                    ExchangeRateHeaderIndex = cmd.ExchangeRateHeaderIndex;
                    OrderDateHeaderIndex = cmd.OrderDateHeaderIndex;
                    OrderNumberHeaderIndex = cmd.OrderNumberHeaderIndex;
                    OrderRemarksHeaderIndex = cmd.OrderRemarksHeaderIndex;
                    OrderExtraHeaderIndex = cmd.OrderExtraHeaderIndex;
                    InvoicedDateHeaderIndex = cmd.InvoicedDateHeaderIndex;
                    DueDateHeaderIndex = cmd.DueDateHeaderIndex;
                    DatePaidHeaderIndex = cmd.DatePaidHeaderIndex;
                    AmountPaidHeaderIndex = cmd.AmountPaidHeaderIndex;
                    RequestShipDateHeaderIndex = cmd.RequestShipDateHeaderIndex;
                    PONumberHeaderIndex = cmd.PONumberHeaderIndex;
                    SalesRepHeaderIndex = cmd.SalesRepHeaderIndex;
                    LocationIdHeaderIndex = cmd.LocationIdHeaderIndex;
                    // The payment, tax, line-item and custom positions are copied the same way,
                    // with no fallback when a saved index is null.
                    PaymentTermsIdHeaderIndex = cmd.PaymentTermsIdHeaderIndex;
                    PaymentMethodHeaderIndex = cmd.PaymentMethodHeaderIndex;
                    OrderTaxCodeIdHeaderIndex = cmd.OrderTaxCodeIdHeaderIndex;
                    Tax1RateHeaderIndex = cmd.Tax1RateHeaderIndex;
                    Tax2RateHeaderIndex = cmd.Tax2RateHeaderIndex;
                    CalculateTax2OnTax1HeaderIndex = cmd.CalculateTax2OnTax1HeaderIndex;
                    Tax1NameHeaderIndex = cmd.Tax1NameHeaderIndex;
                    Tax2NameHeaderIndex = cmd.Tax2NameHeaderIndex;
                    TaxOnShippingHeaderIndex = cmd.TaxOnShippingHeaderIndex;
                    ItemNameHeaderIndex = cmd.ItemNameHeaderIndex;
                    ItemDescriptionHeaderIndex = cmd.ItemDescriptionHeaderIndex;
                    ItemQuantityHeaderIndex = cmd.ItemQuantityHeaderIndex;
                    ItemQuantityUoMHeaderIndex = cmd.ItemQuantityUoMHeaderIndex;
                    ItemUnitPriceHeaderIndex = cmd.ItemUnitPriceHeaderIndex;
                    ItemDiscountHeaderIndex = cmd.ItemDiscountHeaderIndex;
                    ItemSubtotalHeaderIndex = cmd.ItemSubtotalHeaderIndex;
                    ItemTaxCodeIdHeaderIndex = cmd.ItemTaxCodeIdHeaderIndex;
                    Custom1HeaderIndex = cmd.Custom1HeaderIndex;
                    Custom2HeaderIndex = cmd.Custom2HeaderIndex;
                    Custom3HeaderIndex = cmd.Custom3HeaderIndex;
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged at error level and not rethrown, so callers get no
                // signal that the mappings were not fully applied.
                log.Error("Error fetching import mappings from database", Ex);
            }
        }

        /// <summary>
        /// Builds the fallback column heading from a property name by dropping one trailing "Id".
        /// For example, "CustomerId" gives "Customer", while "Email" stays "Email". It is virtual,
        /// so a subclass can supply other defaults.
        /// </summary>
        protected virtual string GetDefaultHeading(string propertyName)
        {
            // The check is case-sensitive, so "DatePaid", which ends in "id", is returned
            // unchanged. A name that is exactly "Id" would become an empty string.
            if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
            {
                // Length - 2 removes exactly the two suffix characters. For example, "LocationId"
                // (10 characters) becomes Substring(0, 8), which is "Location".
                return propertyName.Substring(0, propertyName.Length - 2);
            }
            return propertyName;
        }

        /// <summary>
        /// Resolves a field's column by the saved heading first and the default heading second. It
        /// returns null when neither appears in headers.
        /// </summary>
        protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
        {
            // A saved name that matches wins even if the default heading is also present in
            // another column.
            int? result = GetIndexFromHeading(headers, savedHeader);
            if (result != null)
            {
                return result;
            }
            // Reached when the saved name is absent from this file, such as a mapping saved from a
            // file with different headings.
            result = GetIndexFromHeading(headers, defaultHeader);
            if (result != null)
            {
                return result;
            }
            // Null leaves the field unmapped for this parse result.
            return null;
        }

        /// <summary>
        /// Scans the parse result's field mappings in order. The first entry whose ImportHeader
        /// equals header gives the index, so with duplicate headings the earlier column wins. It
        /// returns null when nothing matches or when headers is empty.
        /// </summary>
        protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
        {
            foreach (CSVParseResult.CSVFieldMapping map in headers)
            {
                // The comparison uses == with no trimming, so the heading must match exactly.
                if (map.ImportHeader == header)
                {
                    return map.ImportIndex;
                }
            }
            return null;
        }

        /// <summary>
        /// Reverse of GetIndexFromHeading. It returns the heading of the first mapping at index, or
        /// null when no mapping has that index, for example index 5 in a file with three columns.
        /// </summary>
        protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
        {
            foreach (CSVParseResult.CSVFieldMapping map in headers)
            {
                // The first match is returned, so if two mappings share an index, the earlier
                // heading is used.
                if (map.ImportIndex == index)
                {
                    return map.ImportHeader;
                }
            }
            return null;
        }
        #endregion
    }
}
