/*
 * Holds, inside a command class nested in the purchase-order mapping type, nullable integer fields
 * for purchase-order values such as vendor, ship-to address, order, tax, line item and custom
 * entries. Every field starts as null, and the parameterless constructor leaves them that way, so
 * none holds a position until other code assigns one.
 */
using Renrenex.Rapid.Base;
using Csla;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
    {
        #region CommandClasses
        public partial class CmdFetchImportMappings : RenrenexCommandBase
        {
            /// <summary>
            /// Each field is int? rather than int, so null (no position set) stays distinct from a
            /// valid position of 0. The explicit null initializers match the default a nullable
            /// field already gets.
            /// </summary>
            private int? _VendorIdHeaderIndex = null;
            private int? _ContactNameHeaderIndex = null;
            private int? _PhoneHeaderIndex = null;
            private int? _VendorAddress1HeaderIndex = null;
            private int? _VendorAddress2HeaderIndex = null;
            private int? _VendorCityHeaderIndex = null;
            private int? _VendorStateHeaderIndex = null;
            private int? _VendorCountryHeaderIndex = null;
            private int? _VendorPostalCodeHeaderIndex = null;
            private int? _VendorAddressRemarksHeaderIndex = null;
            private int? _ShipToCompanyNameHeaderIndex = null;
            private int? _ShipToAddress1HeaderIndex = null;
            private int? _ShipToAddress2HeaderIndex = null;
            private int? _ShipToCityHeaderIndex = null;
            private int? _ShipToStateHeaderIndex = null;
            private int? _ShipToCountryHeaderIndex = null;
            private int? _ShipToPostalCodeHeaderIndex = null;
            private int? _ShipToAddressRemarksHeaderIndex = null;
            /// <summary>
            /// From here the fields cover order-level values, including currency, exchange rate,
            /// dates, payment details and the two tax rates with their names and flags.
            /// </summary>
            private int? _CurrencyIdHeaderIndex = null;
            private int? _ExchangeRateHeaderIndex = null;
            private int? _OrderDateHeaderIndex = null;
            private int? _OrderNumberHeaderIndex = null;
            private int? _OrderRemarksHeaderIndex = null;
            private int? _OrderExtraHeaderIndex = null;
            private int? _DueDateHeaderIndex = null;
            private int? _DatePaidHeaderIndex = null;
            private int? _AmountPaidHeaderIndex = null;
            private int? _RequestShipDateHeaderIndex = null;
            private int? _VendorOrderNumberHeaderIndex = null;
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
            /// These fields cover per-line item values, such as name, quantity, unit of measure,
            /// unit price, discount, vendor item code and subtotal.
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
            /// The three custom fields follow the same rule and stay null until a position is
            /// assigned.
            /// </summary>
            private int? _Custom1HeaderIndex = null;
            private int? _Custom2HeaderIndex = null;
            private int? _Custom3HeaderIndex = null;
			
			/// <summary>
			/// The constructor takes no arguments and sets nothing, so a new instance starts with
			/// every position field null.
			/// </summary>
			public CmdFetchImportMappings()
			{}

        }
        #endregion


    }
}
