/*
 * Works out which column of a parsed CSV import holds each purchase-order field, and stores the
 * answers in the class's per-field column-index properties. FetchMappings loads the saved mapping
 * settings once. If the file has a header row, it matches header text: first the saved header
 * name, then a default heading built from the field name. If there is no header row, it copies the
 * saved column positions as they are. The lookup helpers scan the parse result's list of
 * header/index pairs from the start and return the first match, or null. The nested save command
 * holds a header name and a nullable index for these purchase-order fields, and any failure while
 * fetching is logged and swallowed.
 */
using log4net;
using Renrenex.Rapid.Base;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using Inlite.ClearImpexFramework;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
    {

        /// <summary>
        /// One logger for the whole type, named after the declaring type through reflection.
        /// FetchMappings' catch block writes fetch failures to it, so an error does not reach the
        /// caller.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Begin constructors

        /// <summary>
        /// Parameterless constructor that does no setup. The column indexes are filled in later,
        /// when FetchMappings is called with a parse result.
        /// </summary>
        public GenImpExpMappingPurchaseOrder()
        { }

        #endregion

        /// <summary>
        /// Fills every column-index property from one CSV parse result. Call it after parsing and
        /// before reading rows by index. It returns nothing and throws nothing to the caller: a
        /// null parseResult, a failed settings fetch or a failed lookup is caught below and logged.
        /// The properties are then left partly or wholly at their previous values.
        /// </summary>
        public virtual void FetchMappings(CSVParseResult parseResult)
        {
            // Every assignment below sits inside this try, so an exception partway through stops
            // the remaining fields. Fields assigned before it keep their new indexes, and later
            // fields keep whatever they held before the call.
            try
            {
                // The saved settings are fetched once per call, and both branches read from this
                // single object. If the fetch throws, no property is touched. If it returned null,
                // the first member access would throw and be logged the same way.
                CmdFetchImportMappings mappings = CmdFetchImportMappings.FetchImportMappings();
                // With a header row, columns are found by their text, so a file whose columns are
                // reordered still maps correctly. Without one, only the saved fixed positions can
                // be used.
                if (parseResult.HasHeaders)
                {
                    // Resolution order for VendorId: first the saved VendorIdHeaderName is looked
                    // up among the file's headers. If that finds nothing, "Vendor" is tried,
                    // because GetDefaultHeading strips the trailing "Id". If neither matches, the
                    // property becomes null. For example, with headers [Vendor, Phone] and no
                    // saved name, the result is index 0.
                    VendorIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorIdHeaderName, GetDefaultHeading("VendorId"));
                    // "ContactName" does not end in "Id", so the fallback heading is the field
                    // name itself.
                    ContactNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ContactNameHeaderName, GetDefaultHeading("ContactName"));
                    PhoneHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.PhoneHeaderName, GetDefaultHeading("Phone"));
                    VendorAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorAddress1HeaderName, GetDefaultHeading("VendorAddress1"));
                    VendorAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorAddress2HeaderName, GetDefaultHeading("VendorAddress2"));
                    VendorCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorCityHeaderName, GetDefaultHeading("VendorCity"));
                    VendorStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorStateHeaderName, GetDefaultHeading("VendorState"));
                    VendorCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorCountryHeaderName, GetDefaultHeading("VendorCountry"));
                    VendorPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorPostalCodeHeaderName, GetDefaultHeading("VendorPostalCode"));
                    VendorAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorAddressRemarksHeaderName, GetDefaultHeading("VendorAddressRemarks"));
                    ShipToCompanyNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToCompanyNameHeaderName, GetDefaultHeading("ShipToCompanyName"));
                    ShipToAddress1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToAddress1HeaderName, GetDefaultHeading("ShipToAddress1"));
                    ShipToAddress2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToAddress2HeaderName, GetDefaultHeading("ShipToAddress2"));
                    ShipToCityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToCityHeaderName, GetDefaultHeading("ShipToCity"));
                    ShipToStateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToStateHeaderName, GetDefaultHeading("ShipToState"));
                    ShipToCountryHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToCountryHeaderName, GetDefaultHeading("ShipToCountry"));
                    ShipToPostalCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToPostalCodeHeaderName, GetDefaultHeading("ShipToPostalCode"));
                    ShipToAddressRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ShipToAddressRemarksHeaderName, GetDefaultHeading("ShipToAddressRemarks"));
                    // The default heading here is "Currency", not "CurrencyId", so a file that
                    // labels the column "CurrencyId" only matches if that exact text was saved as
                    // the header name.
                    CurrencyIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CurrencyIdHeaderName, GetDefaultHeading("CurrencyId"));
                    ExchangeRateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ExchangeRateHeaderName, GetDefaultHeading("ExchangeRate"));
                    OrderDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.OrderDateHeaderName, GetDefaultHeading("OrderDate"));
                    OrderNumberHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.OrderNumberHeaderName, GetDefaultHeading("OrderNumber"));
                    OrderRemarksHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.OrderRemarksHeaderName, GetDefaultHeading("OrderRemarks"));
                    OrderExtraHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.OrderExtraHeaderName, GetDefaultHeading("OrderExtra"));
                    DueDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DueDateHeaderName, GetDefaultHeading("DueDate"));
                    // "DatePaid" ends in lowercase "id". The EndsWith check is case-sensitive, so
                    // the default heading stays "DatePaid"; "AmountPaid" below behaves the same
                    // way.
                    DatePaidHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.DatePaidHeaderName, GetDefaultHeading("DatePaid"));
                    AmountPaidHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.AmountPaidHeaderName, GetDefaultHeading("AmountPaid"));
                    RequestShipDateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.RequestShipDateHeaderName, GetDefaultHeading("RequestShipDate"));
                    VendorOrderNumberHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.VendorOrderNumberHeaderName, GetDefaultHeading("VendorOrderNumber"));
                    // Default heading "Location". The same stripping gives "PaymentTerms",
                    // "OrderTaxCode" and "ItemTaxCode" for the other Id-suffixed fields.
                    LocationIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.LocationIdHeaderName, GetDefaultHeading("LocationId"));
                    PaymentTermsIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.PaymentTermsIdHeaderName, GetDefaultHeading("PaymentTermsId"));
                    PaymentMethodHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.PaymentMethodHeaderName, GetDefaultHeading("PaymentMethod"));
                    OrderTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.OrderTaxCodeIdHeaderName, GetDefaultHeading("OrderTaxCodeId"));
                    Tax1RateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Tax1RateHeaderName, GetDefaultHeading("Tax1Rate"));
                    Tax2RateHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Tax2RateHeaderName, GetDefaultHeading("Tax2Rate"));
                    CalculateTax2OnTax1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.CalculateTax2OnTax1HeaderName, GetDefaultHeading("CalculateTax2OnTax1"));
                    Tax1NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Tax1NameHeaderName, GetDefaultHeading("Tax1Name"));
                    Tax2NameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Tax2NameHeaderName, GetDefaultHeading("Tax2Name"));
                    TaxOnShippingHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.TaxOnShippingHeaderName, GetDefaultHeading("TaxOnShipping"));
                    ItemNameHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemNameHeaderName, GetDefaultHeading("ItemName"));
                    ItemDescriptionHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemDescriptionHeaderName, GetDefaultHeading("ItemDescription"));
                    ItemQuantityHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemQuantityHeaderName, GetDefaultHeading("ItemQuantity"));
                    // "ItemQuantityUoM" does not end in "Id", so its default heading is used
                    // unchanged.
                    ItemQuantityUoMHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemQuantityUoMHeaderName, GetDefaultHeading("ItemQuantityUoM"));
                    ItemUnitPriceHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemUnitPriceHeaderName, GetDefaultHeading("ItemUnitPrice"));
                    ItemDiscountHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemDiscountHeaderName, GetDefaultHeading("ItemDiscount"));
                    ItemVendorItemCodeHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemVendorItemCodeHeaderName, GetDefaultHeading("ItemVendorItemCode"));
                    ItemSubtotalHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemSubtotalHeaderName, GetDefaultHeading("ItemSubtotal"));
                    ItemTaxCodeIdHeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.ItemTaxCodeIdHeaderName, GetDefaultHeading("ItemTaxCodeId"));
                    // The three custom fields fall back to the literal headings "Custom1",
                    // "Custom2" and "Custom3".
                    Custom1HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom1HeaderName, GetDefaultHeading("Custom1"));
                    Custom2HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom2HeaderName, GetDefaultHeading("Custom2"));
                    Custom3HeaderIndex = GetIndexFromHeadingOrDefault(parseResult.Mappings, mappings.Custom3HeaderName, GetDefaultHeading("Custom3"));
                }
                else
                {
                    // No header row: each saved position is copied as stored, nulls included, and
                    // the parse result is not consulted at all. The file's column layout must
                    // therefore match the positions that were saved.
                    VendorIdHeaderIndex = mappings.VendorIdHeaderIndex;
                    ContactNameHeaderIndex = mappings.ContactNameHeaderIndex;
                    PhoneHeaderIndex = mappings.PhoneHeaderIndex;
                    VendorAddress1HeaderIndex = mappings.VendorAddress1HeaderIndex;
                    VendorAddress2HeaderIndex = mappings.VendorAddress2HeaderIndex;
                    VendorCityHeaderIndex = mappings.VendorCityHeaderIndex;
                    VendorStateHeaderIndex = mappings.VendorStateHeaderIndex;
                    VendorCountryHeaderIndex = mappings.VendorCountryHeaderIndex;
                    VendorPostalCodeHeaderIndex = mappings.VendorPostalCodeHeaderIndex;
                    VendorAddressRemarksHeaderIndex = mappings.VendorAddressRemarksHeaderIndex;
                    ShipToCompanyNameHeaderIndex = mappings.ShipToCompanyNameHeaderIndex;
                    ShipToAddress1HeaderIndex = mappings.ShipToAddress1HeaderIndex;
                    ShipToAddress2HeaderIndex = mappings.ShipToAddress2HeaderIndex;
                    ShipToCityHeaderIndex = mappings.ShipToCityHeaderIndex;
                    ShipToStateHeaderIndex = mappings.ShipToStateHeaderIndex;
                    ShipToCountryHeaderIndex = mappings.ShipToCountryHeaderIndex;
                    ShipToPostalCodeHeaderIndex = mappings.ShipToPostalCodeHeaderIndex;
                    ShipToAddressRemarksHeaderIndex = mappings.ShipToAddressRemarksHeaderIndex;
                    CurrencyIdHeaderIndex = mappings.CurrencyIdHeaderIndex;
                    ExchangeRateHeaderIndex = mappings.ExchangeRateHeaderIndex;
                    OrderDateHeaderIndex = mappings.OrderDateHeaderIndex;
                    OrderNumberHeaderIndex = mappings.OrderNumberHeaderIndex;
                    OrderRemarksHeaderIndex = mappings.OrderRemarksHeaderIndex;
                    OrderExtraHeaderIndex = mappings.OrderExtraHeaderIndex;
                    DueDateHeaderIndex = mappings.DueDateHeaderIndex;
                    DatePaidHeaderIndex = mappings.DatePaidHeaderIndex;
                    AmountPaidHeaderIndex = mappings.AmountPaidHeaderIndex;
                    RequestShipDateHeaderIndex = mappings.RequestShipDateHeaderIndex;
                    VendorOrderNumberHeaderIndex = mappings.VendorOrderNumberHeaderIndex;
                    LocationIdHeaderIndex = mappings.LocationIdHeaderIndex;
                    PaymentTermsIdHeaderIndex = mappings.PaymentTermsIdHeaderIndex;
                    PaymentMethodHeaderIndex = mappings.PaymentMethodHeaderIndex;
                    OrderTaxCodeIdHeaderIndex = mappings.OrderTaxCodeIdHeaderIndex;
                    Tax1RateHeaderIndex = mappings.Tax1RateHeaderIndex;
                    Tax2RateHeaderIndex = mappings.Tax2RateHeaderIndex;
                    CalculateTax2OnTax1HeaderIndex = mappings.CalculateTax2OnTax1HeaderIndex;
                    Tax1NameHeaderIndex = mappings.Tax1NameHeaderIndex;
                    Tax2NameHeaderIndex = mappings.Tax2NameHeaderIndex;
                    TaxOnShippingHeaderIndex = mappings.TaxOnShippingHeaderIndex;
                    ItemNameHeaderIndex = mappings.ItemNameHeaderIndex;
                    ItemDescriptionHeaderIndex = mappings.ItemDescriptionHeaderIndex;
                    ItemQuantityHeaderIndex = mappings.ItemQuantityHeaderIndex;
                    ItemQuantityUoMHeaderIndex = mappings.ItemQuantityUoMHeaderIndex;
                    ItemUnitPriceHeaderIndex = mappings.ItemUnitPriceHeaderIndex;
                    ItemDiscountHeaderIndex = mappings.ItemDiscountHeaderIndex;
                    ItemVendorItemCodeHeaderIndex = mappings.ItemVendorItemCodeHeaderIndex;
                    ItemSubtotalHeaderIndex = mappings.ItemSubtotalHeaderIndex;
                    ItemTaxCodeIdHeaderIndex = mappings.ItemTaxCodeIdHeaderIndex;
                    // The custom field positions come straight from the saved settings, like every
                    // other field in this branch.
                    Custom1HeaderIndex = mappings.Custom1HeaderIndex;
                    Custom2HeaderIndex = mappings.Custom2HeaderIndex;
                    Custom3HeaderIndex = mappings.Custom3HeaderIndex;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its stack and then dropped. The method returns
                // normally, so callers cannot tell a failed fetch from a file whose columns simply
                // did not match.
                log.Error("Error fetching import mappings from database", ex);
            }
        }

        /// <summary>
        /// Builds the fallback header text from a field name by removing a trailing "Id", matched
        /// with a case-sensitive invariant-culture comparison. Examples: "VendorId" gives "Vendor",
        /// "PaymentTermsId" gives "PaymentTerms", "Phone" stays "Phone" and "DatePaid" stays
        /// "DatePaid". It is virtual, so a subclass can supply other default headings.
        /// </summary>
        protected virtual string GetDefaultHeading(string propertyName)
        {
            // A null propertyName would throw here. All calls in FetchMappings pass non-null
            // literals.
            if (propertyName.EndsWith("Id", StringComparison.InvariantCulture))
            {
                // Exactly two characters are removed, so the input "Id" alone would produce an
                // empty heading.
                return propertyName.Substring(0, propertyName.Length - 2);
            }
            // Names without the suffix are used as the heading unchanged.
            return propertyName;
        }

        /// <summary>
        /// Looks up a column by the saved header first and by the default heading second. Example:
        /// the saved name is "Supplier" but the file has "Vendor" at index 2. The first lookup
        /// returns null, and the second returns 2. The result is null only when neither text
        /// appears among the headers.
        /// </summary>
        protected virtual int? GetIndexFromHeadingOrDefault(List<CSVParseResult.CSVFieldMapping> headers, string savedHeader, string defaultHeader)
        {
            int? index = GetIndexFromHeading(headers, savedHeader);
            // HasValue is tested instead of comparing with zero, so a match in the first column
            // (index 0) is kept and not mistaken for "not found".
            if (index.HasValue)
            {
                return index;
            }
            // Reached when the saved header is absent, or the saved header text is not in this
            // file. Whatever the default lookup returns, value or null, is the final answer.
            return GetIndexFromHeading(headers, defaultHeader);
        }

        /// <summary>
        /// Scans the header/index list from the start and returns the index of the first entry
        /// whose header text equals the given text exactly. Case, spacing and punctuation must all
        /// match, so "vendor" will not match "Vendor".
        /// </summary>
        protected virtual int? GetIndexFromHeading(List<CSVParseResult.CSVFieldMapping> headers, string header)
        {
            // A null list throws on enumeration. Inside FetchMappings that exception is caught and
            // logged, and the remaining fields are left unassigned.
            foreach (CSVParseResult.CSVFieldMapping mapping in headers)
            {
                // When two columns share a heading, the first one in list order wins. A null
                // header argument matches only an entry whose header is also null.
                if (mapping.ImportHeader == header)
                {
                    return mapping.ImportIndex;
                }
            }
            // An empty list, or no equal header, yields null. Callers treat null as "field not
            // present in this file".
            return null;
        }

        /// <summary>
        /// The reverse of GetIndexFromHeading: finds the header text for a column position by
        /// scanning the same list in order.
        /// </summary>
        protected virtual string GetHeadingFromIndex(List<CSVParseResult.CSVFieldMapping> headers, int index)
        {
            foreach (CSVParseResult.CSVFieldMapping mapping in headers)
            {
                // If several entries report the same index, the earliest entry's header is
                // returned.
                if (mapping.ImportIndex == index)
                {
                    return mapping.ImportHeader;
                }
            }
            // No entry with that index (for example, an index past the last column) gives null,
            // not an exception.
            return null;
        }

        private partial class CmdSaveImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// Header-name backing fields for the save command, one per purchase-order field. The
            /// setters below store values as given, with no trimming or validation, so the saved
            /// text must match a file's headers exactly.
            /// </summary>
            private string _VendorIdHeaderName;
            private string _ContactNameHeaderName;
            private string _PhoneHeaderName;
            private string _VendorAddress1HeaderName;
            private string _VendorAddress2HeaderName;
            private string _VendorCityHeaderName;
            private string _VendorStateHeaderName;
            private string _VendorCountryHeaderName;
            private string _VendorPostalCodeHeaderName;
            private string _VendorAddressRemarksHeaderName;
            private string _ShipToCompanyNameHeaderName;
            private string _ShipToAddress1HeaderName;
            private string _ShipToAddress2HeaderName;
            private string _ShipToCityHeaderName;
            private string _ShipToStateHeaderName;
            private string _ShipToCountryHeaderName;
            private string _ShipToPostalCodeHeaderName;
            private string _ShipToAddressRemarksHeaderName;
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
            private string _ItemVendorItemCodeHeaderName;
            private string _ItemSubtotalHeaderName;
            private string _ItemTaxCodeIdHeaderName;
            private string _Custom1HeaderName;
            private string _Custom2HeaderName;
            private string _Custom3HeaderName;

            /// <summary>
            /// The saved header text for the vendor column. It pairs with VendorIdHeaderIndex, just
            /// as FetchMappings reads a name and an index per field from the fetch command: the
            /// name is used for files with headers, the position for files without.
            /// </summary>
            public string VendorIdHeaderName
            {
                get { return _VendorIdHeaderName; }
                set { _VendorIdHeaderName = value; }
            }

            /// <summary>
            /// Nullable, so "no column for this field" can be stored as null, matching what the
            /// lookup helpers return when nothing matches.
            /// </summary>
            public int? VendorIdHeaderIndex
            {
                get { return _VendorIdHeaderIndex; }
                set { _VendorIdHeaderIndex = value; }
            }

            public string ContactNameHeaderName
            {
                get { return _ContactNameHeaderName; }
                set { _ContactNameHeaderName = value; }
            }

            public int? ContactNameHeaderIndex
            {
                get { return _ContactNameHeaderIndex; }
                set { _ContactNameHeaderIndex = value; }
            }

            /// <summary>
            /// The saved phone header text. A null or unmatched value makes FetchMappings fall back
            /// to the heading "Phone".
            /// </summary>
            public string PhoneHeaderName
            {
                get { return _PhoneHeaderName; }
                set { _PhoneHeaderName = value; }
            }

            public int? PhoneHeaderIndex
            {
                get { return _PhoneHeaderIndex; }
                set { _PhoneHeaderIndex = value; }
            }

            public string VendorAddress1HeaderName
            {
                get { return _VendorAddress1HeaderName; }
                set { _VendorAddress1HeaderName = value; }
            }

            /// <summary>
            /// Column positions are zero-based, as the parse result's ImportIndex values are
            /// compared against them directly.
            /// </summary>
            public int? VendorAddress1HeaderIndex
            {
                get { return _VendorAddress1HeaderIndex; }
                set { _VendorAddress1HeaderIndex = value; }
            }

            public string VendorAddress2HeaderName
            {
                get { return _VendorAddress2HeaderName; }
                set { _VendorAddress2HeaderName = value; }
            }

            public int? VendorAddress2HeaderIndex
            {
                get { return _VendorAddress2HeaderIndex; }
                set { _VendorAddress2HeaderIndex = value; }
            }

            public string VendorCityHeaderName
            {
                get { return _VendorCityHeaderName; }
                set { _VendorCityHeaderName = value; }
            }

            public int? VendorCityHeaderIndex
            {
                get { return _VendorCityHeaderIndex; }
                set { _VendorCityHeaderIndex = value; }
            }

            public string VendorStateHeaderName
            {
                get { return _VendorStateHeaderName; }
                set { _VendorStateHeaderName = value; }
            }

            public int? VendorStateHeaderIndex
            {
                get { return _VendorStateHeaderIndex; }
                set { _VendorStateHeaderIndex = value; }
            }

            public string VendorCountryHeaderName
            {
                get { return _VendorCountryHeaderName; }
                set { _VendorCountryHeaderName = value; }
            }

            public int? VendorCountryHeaderIndex
            {
                get { return _VendorCountryHeaderIndex; }
                set { _VendorCountryHeaderIndex = value; }
            }

            public string VendorPostalCodeHeaderName
            {
                get { return _VendorPostalCodeHeaderName; }
                set { _VendorPostalCodeHeaderName = value; }
            }

            public int? VendorPostalCodeHeaderIndex
            {
                get { return _VendorPostalCodeHeaderIndex; }
                set { _VendorPostalCodeHeaderIndex = value; }
            }

            public string VendorAddressRemarksHeaderName
            {
                get { return _VendorAddressRemarksHeaderName; }
                set { _VendorAddressRemarksHeaderName = value; }
            }

            public int? VendorAddressRemarksHeaderIndex
            {
                get { return _VendorAddressRemarksHeaderIndex; }
                set { _VendorAddressRemarksHeaderIndex = value; }
            }

            /// <summary>
            /// The saved header text for the ship-to company column. Its default fallback is the
            /// field name "ShipToCompanyName", because the name carries no "Id" suffix.
            /// </summary>
            public string ShipToCompanyNameHeaderName
            {
                get { return _ShipToCompanyNameHeaderName; }
                set { _ShipToCompanyNameHeaderName = value; }
            }

            public int? ShipToCompanyNameHeaderIndex
            {
                get { return _ShipToCompanyNameHeaderIndex; }
                set { _ShipToCompanyNameHeaderIndex = value; }
            }

            public string ShipToAddress1HeaderName
            {
                get { return _ShipToAddress1HeaderName; }
                set { _ShipToAddress1HeaderName = value; }
            }

            public int? ShipToAddress1HeaderIndex
            {
                get { return _ShipToAddress1HeaderIndex; }
                set { _ShipToAddress1HeaderIndex = value; }
            }

            public string ShipToAddress2HeaderName
            {
                get { return _ShipToAddress2HeaderName; }
                set { _ShipToAddress2HeaderName = value; }
            }

            public int? ShipToAddress2HeaderIndex
            {
                get { return _ShipToAddress2HeaderIndex; }
                set { _ShipToAddress2HeaderIndex = value; }
            }

            public string ShipToCityHeaderName
            {
                get { return _ShipToCityHeaderName; }
                set { _ShipToCityHeaderName = value; }
            }

            public int? ShipToCityHeaderIndex
            {
                get { return _ShipToCityHeaderIndex; }
                set { _ShipToCityHeaderIndex = value; }
            }

            public string ShipToStateHeaderName
            {
                get { return _ShipToStateHeaderName; }
                set { _ShipToStateHeaderName = value; }
            }

            public int? ShipToStateHeaderIndex
            {
                get { return _ShipToStateHeaderIndex; }
                set { _ShipToStateHeaderIndex = value; }
            }

            public string ShipToCountryHeaderName
            {
                get { return _ShipToCountryHeaderName; }
                set { _ShipToCountryHeaderName = value; }
            }

            public int? ShipToCountryHeaderIndex
            {
                get { return _ShipToCountryHeaderIndex; }
                set { _ShipToCountryHeaderIndex = value; }
            }

            public string ShipToPostalCodeHeaderName
            {
                get { return _ShipToPostalCodeHeaderName; }
                set { _ShipToPostalCodeHeaderName = value; }
            }

            public int? ShipToPostalCodeHeaderIndex
            {
                get { return _ShipToPostalCodeHeaderIndex; }
                set { _ShipToPostalCodeHeaderIndex = value; }
            }

            public string ShipToAddressRemarksHeaderName
            {
                get { return _ShipToAddressRemarksHeaderName; }
                set { _ShipToAddressRemarksHeaderName = value; }
            }

            public int? ShipToAddressRemarksHeaderIndex
            {
                get { return _ShipToAddressRemarksHeaderIndex; }
                set { _ShipToAddressRemarksHeaderIndex = value; }
            }

            /// <summary>
            /// Stores the header text actually used in the file, which may differ from the default
            /// "Currency" fallback that FetchMappings derives from the field name.
            /// </summary>
            public string CurrencyIdHeaderName
            {
                get { return _CurrencyIdHeaderName; }
                set { _CurrencyIdHeaderName = value; }
            }

            /// <summary>
            /// The saved position for the currency column, used only for files without a header
            /// row. A null leaves the field unmapped in that case.
            /// </summary>
            public int? CurrencyIdHeaderIndex
            {
                get { return _CurrencyIdHeaderIndex; }
                set { _CurrencyIdHeaderIndex = value; }
            }

            public string ExchangeRateHeaderName
            {
                get { return _ExchangeRateHeaderName; }
                set { _ExchangeRateHeaderName = value; }
            }

            public int? ExchangeRateHeaderIndex
            {
                get { return _ExchangeRateHeaderIndex; }
                set { _ExchangeRateHeaderIndex = value; }
            }

            public string OrderDateHeaderName
            {
                get { return _OrderDateHeaderName; }
                set { _OrderDateHeaderName = value; }
            }

            public int? OrderDateHeaderIndex
            {
                get { return _OrderDateHeaderIndex; }
                set { _OrderDateHeaderIndex = value; }
            }

            public string OrderNumberHeaderName
            {
                get { return _OrderNumberHeaderName; }
                set { _OrderNumberHeaderName = value; }
            }

            public int? OrderNumberHeaderIndex
            {
                get { return _OrderNumberHeaderIndex; }
                set { _OrderNumberHeaderIndex = value; }
            }

            /// <summary>
            /// The saved header text for the order-remarks column. As with every name here, an
            /// exact text match is needed for it to take precedence over the default heading.
            /// </summary>
            public string OrderRemarksHeaderName
            {
                get { return _OrderRemarksHeaderName; }
                set { _OrderRemarksHeaderName = value; }
            }

            public int? OrderRemarksHeaderIndex
            {
                get { return _OrderRemarksHeaderIndex; }
                set { _OrderRemarksHeaderIndex = value; }
            }

            public string OrderExtraHeaderName
            {
                get { return _OrderExtraHeaderName; }
                set { _OrderExtraHeaderName = value; }
            }

            public int? OrderExtraHeaderIndex
            {
                get { return _OrderExtraHeaderIndex; }
                set { _OrderExtraHeaderIndex = value; }
            }

            public string DueDateHeaderName
            {
                get { return _DueDateHeaderName; }
                set { _DueDateHeaderName = value; }
            }

            public int? DueDateHeaderIndex
            {
                get { return _DueDateHeaderIndex; }
                set { _DueDateHeaderIndex = value; }
            }

            public string DatePaidHeaderName
            {
                get { return _DatePaidHeaderName; }
                set { _DatePaidHeaderName = value; }
            }

            public int? DatePaidHeaderIndex
            {
                get { return _DatePaidHeaderIndex; }
                set { _DatePaidHeaderIndex = value; }
            }

            public string AmountPaidHeaderName
            {
                get { return _AmountPaidHeaderName; }
                set { _AmountPaidHeaderName = value; }
            }

            public int? AmountPaidHeaderIndex
            {
                get { return _AmountPaidHeaderIndex; }
                set { _AmountPaidHeaderIndex = value; }
            }

            public string RequestShipDateHeaderName
            {
                get { return _RequestShipDateHeaderName; }
                set { _RequestShipDateHeaderName = value; }
            }

            /// <summary>
            /// The saved position for the requested ship date, copied unchanged into
            /// RequestShipDateHeaderIndex for files without headers.
            /// </summary>
            public int? RequestShipDateHeaderIndex
            {
                get { return _RequestShipDateHeaderIndex; }
                set { _RequestShipDateHeaderIndex = value; }
            }

            public string VendorOrderNumberHeaderName
            {
                get { return _VendorOrderNumberHeaderName; }
                set { _VendorOrderNumberHeaderName = value; }
            }

            public int? VendorOrderNumberHeaderIndex
            {
                get { return _VendorOrderNumberHeaderIndex; }
                set { _VendorOrderNumberHeaderIndex = value; }
            }

            /// <summary>
            /// The saved location header name. Without it, FetchMappings falls back to looking for
            /// a column headed "Location".
            /// </summary>
            public string LocationIdHeaderName
            {
                get { return _LocationIdHeaderName; }
                set { _LocationIdHeaderName = value; }
            }

            public int? LocationIdHeaderIndex
            {
                get { return _LocationIdHeaderIndex; }
                set { _LocationIdHeaderIndex = value; }
            }

            public string PaymentTermsIdHeaderName
            {
                get { return _PaymentTermsIdHeaderName; }
                set { _PaymentTermsIdHeaderName = value; }
            }

            public int? PaymentTermsIdHeaderIndex
            {
                get { return _PaymentTermsIdHeaderIndex; }
                set { _PaymentTermsIdHeaderIndex = value; }
            }

            /// <summary>
            /// The saved payment-method header name. Its default is the field name itself, because
            /// "PaymentMethod" does not end in "Id".
            /// </summary>
            public string PaymentMethodHeaderName
            {
                get { return _PaymentMethodHeaderName; }
                set { _PaymentMethodHeaderName = value; }
            }

            public int? PaymentMethodHeaderIndex
            {
                get { return _PaymentMethodHeaderIndex; }
                set { _PaymentMethodHeaderIndex = value; }
            }

            public string OrderTaxCodeIdHeaderName
            {
                get { return _OrderTaxCodeIdHeaderName; }
                set { _OrderTaxCodeIdHeaderName = value; }
            }

            public int? OrderTaxCodeIdHeaderIndex
            {
                get { return _OrderTaxCodeIdHeaderIndex; }
                set { _OrderTaxCodeIdHeaderIndex = value; }
            }

            /// <summary>
            /// The saved text for the first tax-rate column. The Tax2 members that follow work the
            /// same way for the second rate.
            /// </summary>
            public string Tax1RateHeaderName
            {
                get { return _Tax1RateHeaderName; }
                set { _Tax1RateHeaderName = value; }
            }

            public int? Tax1RateHeaderIndex
            {
                get { return _Tax1RateHeaderIndex; }
                set { _Tax1RateHeaderIndex = value; }
            }

            public string Tax2RateHeaderName
            {
                get { return _Tax2RateHeaderName; }
                set { _Tax2RateHeaderName = value; }
            }

            /// <summary>
            /// The saved position for the second tax rate. Null means no second-rate column for
            /// files without a header row.
            /// </summary>
            public int? Tax2RateHeaderIndex
            {
                get { return _Tax2RateHeaderIndex; }
                set { _Tax2RateHeaderIndex = value; }
            }

            /// <summary>
            /// The saved header name for the flag controlling whether tax 2 is calculated on tax 1.
            /// It is stored as text like the others, and its default heading is the unchanged field
            /// name.
            /// </summary>
            public string CalculateTax2OnTax1HeaderName
            {
                get { return _CalculateTax2OnTax1HeaderName; }
                set { _CalculateTax2OnTax1HeaderName = value; }
            }
        }

    }
}
