/*
 * Declares fifty-five nullable integer fields inside CmdFetchImportMappings, a partial command
 * class nested in GenImpExpMappingCustomer and derived from RenrenexCommandBase. The fields cover
 * customer import columns: name, contact and web details, a general address block, billing and
 * shipping address blocks with their "Using" flags, ten custom fields, card details and an active
 * flag. Each field starts at null, so a new instance holds no position for any column.
 */
using System;
using System.Data.SqlClient;

using log4net;

using Csla;
using Csla.Data;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	public partial class GenImpExpMappingCustomer : IImpExpMapping
	{
        #region Data Transfer Object

		#region CmdFetchImportMappings

		public partial class CmdFetchImportMappings : RenrenexCommandBase
		{
            #region Variables

            /// <summary>
            /// In GenImpExpMappingInventory, fields with the same HeaderIndex suffix hold 1-based
            /// CSV column positions, where null means the column is not mapped. Here every field is
            /// only initialized to default(int?), which is null, and the order of declaration has
            /// no effect on behaviour. Adding a column means adding one more nullable field in the
            /// same form.
            /// </summary>
            private int? _NameHeaderIndex = default(int?);
			private int? _VendorPermitNumberHeaderIndex = default(int?);
			private int? _RemarksHeaderIndex = default(int?);
			private int? _DefaultPricingSchemeIdHeaderIndex = default(int?);
			private int? _DiscountHeaderIndex = default(int?);
			private int? _DefaultPaymentTermsIdHeaderIndex = default(int?);
			private int? _DefaultOrderTaxCodeIdHeaderIndex = default(int?);
			private int? _DefaultCarrierHeaderIndex = default(int?);
			private int? _DefaultPaymentMethodHeaderIndex = default(int?);
			private int? _ContactNameHeaderIndex = default(int?);
			private int? _PhoneHeaderIndex = default(int?);
			private int? _FaxHeaderIndex = default(int?);
			private int? _EmailHeaderIndex = default(int?);
			private int? _WebsiteHeaderIndex = default(int?);
			private int? _Address1HeaderIndex = default(int?);
			private int? _Address2HeaderIndex = default(int?);
			private int? _CityHeaderIndex = default(int?);
			private int? _StateHeaderIndex = default(int?);
			private int? _CountryHeaderIndex = default(int?);
			private int? _PostalCodeHeaderIndex = default(int?);
			private int? _AddressRemarksHeaderIndex = default(int?);
			private int? _AddressTypeHeaderIndex = default(int?);
			private int? _UsingBillingAddressHeaderIndex = default(int?);
			private int? _BillingAddress1HeaderIndex = default(int?);
			private int? _BillingAddress2HeaderIndex = default(int?);
			private int? _BillingCityHeaderIndex = default(int?);
			private int? _BillingStateHeaderIndex = default(int?);
			private int? _BillingCountryHeaderIndex = default(int?);
			private int? _BillingPostalCodeHeaderIndex = default(int?);
			private int? _BillingAddressRemarksHeaderIndex = default(int?);
			private int? _BillingAddressTypeHeaderIndex = default(int?);
			private int? _UsingShippingAddressHeaderIndex = default(int?);
			private int? _ShippingAddress1HeaderIndex = default(int?);
			private int? _ShippingAddress2HeaderIndex = default(int?);
			private int? _ShippingCityHeaderIndex = default(int?);
			private int? _ShippingStateHeaderIndex = default(int?);
			private int? _ShippingCountryHeaderIndex = default(int?);
			private int? _ShippingPostalCodeHeaderIndex = default(int?);
			private int? _ShippingAddressRemarksHeaderIndex = default(int?);
			private int? _ShippingAddressTypeHeaderIndex = default(int?);
			private int? _Custom1HeaderIndex = default(int?);
			private int? _Custom2HeaderIndex = default(int?);
			private int? _Custom3HeaderIndex = default(int?);
			private int? _Custom4HeaderIndex = default(int?);
			private int? _Custom5HeaderIndex = default(int?);
			private int? _Custom6HeaderIndex = default(int?);
			private int? _Custom7HeaderIndex = default(int?);
			private int? _Custom8HeaderIndex = default(int?);
			private int? _Custom9HeaderIndex = default(int?);
			private int? _Custom10HeaderIndex = default(int?);
			private int? _CCardTypeHeaderIndex = default(int?);
			private int? _CCardNumHeaderIndex = default(int?);
			private int? _CCardSecurityNumHeaderIndex = default(int?);
			private int? _CCardExpDateHeaderIndex = default(int?);
			private int? _IsActiveHeaderIndex = default(int?);

            #endregion

            #region Constructors

            /// <summary>
            /// The body is empty, so after construction all fifty-five fields stay at their null
            /// initial values until something assigns them.
            /// </summary>
            public CmdFetchImportMappings()
			{
				/* use factory methods and do not use direct creation */
			}

			#endregion

            #region Server-side code

            #endregion
        }
    
		#endregion

        #endregion
    }
}
