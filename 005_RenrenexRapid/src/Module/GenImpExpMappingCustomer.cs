/*
 * Holds one optional integer position per customer field for a customer import/export mapping.
 * Each position lives in a protected nullable field and is exposed through a virtual property with
 * a matching name. Every field starts as null, so a new instance maps no field until a caller sets
 * the properties it needs. The properties only read and write their backing field. They check no
 * range, don't detect two fields given the same index, and keep no link between related fields
 * such as the billing or shipping groups. Because the class is partial and the fields are
 * protected, other parts of the class or subclasses can reach this state directly and skip any
 * override of the virtual properties.
 */
using System.Transactions;

namespace Renrenex.Rapid.Module
{
    public partial class GenImpExpMappingCustomer : IImpExpMapping
    {
        #region Header Indexes
        /// <summary>
        /// Null is the only marker for an unmapped field in the code shown here. Any code that
        /// reads these values must test HasValue before using the index, because reading Value on a
        /// null field throws InvalidOperationException.
        /// </summary>
        protected int? _NameHeaderIndex = null;
        protected int? _VendorPermitNumberHeaderIndex = null;
        protected int? _RemarksHeaderIndex = null;
        /// <summary>
        /// Only the position is stored here. Nothing in this class resolves or checks the pricing
        /// scheme identifier that the mapped column holds.
        /// </summary>
        protected int? _DefaultPricingSchemeIdHeaderIndex = null;
        protected int? _DiscountHeaderIndex = null;
        /// <summary>
        /// Like the other identifier fields, this stores a column position and not the payment
        /// terms identifier itself.
        /// </summary>
        protected int? _DefaultPaymentTermsIdHeaderIndex = null;
        /// <summary>
        /// Stores the column position for the tax code identifier. It is only an index, so a null
        /// here is a missing mapping and not a missing tax code.
        /// </summary>
        protected int? _DefaultOrderTaxCodeIdHeaderIndex = null;
        protected int? _DefaultCarrierHeaderIndex = null;
        protected int? _DefaultPaymentMethodHeaderIndex = null;
        protected int? _ContactNameHeaderIndex = null;
        protected int? _PhoneHeaderIndex = null;
        protected int? _FaxHeaderIndex = null;
        protected int? _EmailHeaderIndex = null;
        protected int? _WebsiteHeaderIndex = null;
        /// <summary>
        /// The unprefixed address fields form one group, and the Billing and Shipping groups below
        /// repeat the same eight items. If an address item is added, all three groups need matching
        /// fields and properties to stay parallel.
        /// </summary>
        protected int? _Address1HeaderIndex = null;
        protected int? _Address2HeaderIndex = null;
        protected int? _CityHeaderIndex = null;
        protected int? _StateHeaderIndex = null;
        protected int? _CountryHeaderIndex = null;
        protected int? _PostalCodeHeaderIndex = null;
        protected int? _AddressRemarksHeaderIndex = null;
        protected int? _AddressTypeHeaderIndex = null;
        /// <summary>
        /// Stored as an index like every other field here. This class keeps no tie between it and
        /// the Billing fields that follow, so setting it doesn't set or clear any of them.
        /// </summary>
        protected int? _UsingBillingAddressHeaderIndex = null;
        /// <summary>
        /// Each Billing field is set on its own. Mapping only some of them is allowed, for example
        /// Address1 at 3 with City left null.
        /// </summary>
        protected int? _BillingAddress1HeaderIndex = null;
        protected int? _BillingAddress2HeaderIndex = null;
        protected int? _BillingCityHeaderIndex = null;
        protected int? _BillingStateHeaderIndex = null;
        protected int? _BillingCountryHeaderIndex = null;
        protected int? _BillingPostalCodeHeaderIndex = null;
        protected int? _BillingAddressRemarksHeaderIndex = null;
        protected int? _BillingAddressTypeHeaderIndex = null;
        /// <summary>
        /// Independent of the Billing flag index and of the Shipping fields after it. The class
        /// enforces no combination among them.
        /// </summary>
        protected int? _UsingShippingAddressHeaderIndex = null;
        /// <summary>
        /// The Shipping group repeats the unprefixed group's order, from Address1 through
        /// AddressType, with its own separate indexes.
        /// </summary>
        protected int? _ShippingAddress1HeaderIndex = null;
        protected int? _ShippingAddress2HeaderIndex = null;
        protected int? _ShippingCityHeaderIndex = null;
        protected int? _ShippingStateHeaderIndex = null;
        protected int? _ShippingCountryHeaderIndex = null;
        protected int? _ShippingPostalCodeHeaderIndex = null;
        protected int? _ShippingAddressRemarksHeaderIndex = null;
        protected int? _ShippingAddressTypeHeaderIndex = null;
        /// <summary>
        /// Ten custom slots numbered 1 to 10 with no collection behind them. Code that loops over
        /// custom fields must name each property, and adding an eleventh means adding a field and a
        /// property by hand.
        /// </summary>
        protected int? _Custom1HeaderIndex = null;
        protected int? _Custom2HeaderIndex = null;
        protected int? _Custom3HeaderIndex = null;
        protected int? _Custom4HeaderIndex = null;
        protected int? _Custom5HeaderIndex = null;
        protected int? _Custom6HeaderIndex = null;
        protected int? _Custom7HeaderIndex = null;
        protected int? _Custom8HeaderIndex = null;
        protected int? _Custom9HeaderIndex = null;
        protected int? _Custom10HeaderIndex = null;
        /// <summary>
        /// The four card fields store only column positions, never card data. Each can be mapped or
        /// left null without regard to the others.
        /// </summary>
        protected int? _CCardTypeHeaderIndex = null;
        protected int? _CCardNumHeaderIndex = null;
        protected int? _CCardSecurityNumHeaderIndex = null;
        protected int? _CCardExpDateHeaderIndex = null;
        /// <summary>
        /// Last of the mapped fields. It follows the same null-by-default rule, so an instance with
        /// nothing set returns null here too.
        /// </summary>
        protected int? _IsActiveHeaderIndex = null;
        #endregion

        #region Properties
        /// <summary>
        /// Every property in this region has the same shape: a virtual getter and setter over the
        /// protected field with the same name plus a leading underscore. A subclass can override
        /// any one of them to add checks or translation.
        /// </summary>
        public virtual int? NameHeaderIndex
        {
            get { return _NameHeaderIndex; }
            // The value is accepted as given, null included, which clears the mapping. Negative
            // numbers and values larger than any row width are stored unchanged.
            set { _NameHeaderIndex = value; }
        }

        public virtual int? VendorPermitNumberHeaderIndex
        {
            get { return _VendorPermitNumberHeaderIndex; }
            set { _VendorPermitNumberHeaderIndex = value; }
        }

        public virtual int? RemarksHeaderIndex
        {
            get { return _RemarksHeaderIndex; }
            set { _RemarksHeaderIndex = value; }
        }

        /// <summary>
        /// Returns the stored position or null. It doesn't look up or validate the pricing scheme.
        /// </summary>
        public virtual int? DefaultPricingSchemeIdHeaderIndex
        {
            get { return _DefaultPricingSchemeIdHeaderIndex; }
            set { _DefaultPricingSchemeIdHeaderIndex = value; }
        }

        /// <summary>
        /// Setting this to the same index as another property is not detected, so two fields can
        /// point at one column, for example both Discount and Remarks at 5.
        /// </summary>
        public virtual int? DiscountHeaderIndex
        {
            get { return _DiscountHeaderIndex; }
            set { _DiscountHeaderIndex = value; }
        }

        public virtual int? DefaultPaymentTermsIdHeaderIndex
        {
            get { return _DefaultPaymentTermsIdHeaderIndex; }
            set { _DefaultPaymentTermsIdHeaderIndex = value; }
        }

        public virtual int? DefaultOrderTaxCodeIdHeaderIndex
        {
            get { return _DefaultOrderTaxCodeIdHeaderIndex; }
            set { _DefaultOrderTaxCodeIdHeaderIndex = value; }
        }

        public virtual int? DefaultCarrierHeaderIndex
        {
            get { return _DefaultCarrierHeaderIndex; }
            set { _DefaultCarrierHeaderIndex = value; }
        }

        public virtual int? DefaultPaymentMethodHeaderIndex
        {
            get { return _DefaultPaymentMethodHeaderIndex; }
            set { _DefaultPaymentMethodHeaderIndex = value; }
        }

        public virtual int? ContactNameHeaderIndex
        {
            get { return _ContactNameHeaderIndex; }
            set { _ContactNameHeaderIndex = value; }
        }

        public virtual int? PhoneHeaderIndex
        {
            get { return _PhoneHeaderIndex; }
            set { _PhoneHeaderIndex = value; }
        }

        public virtual int? FaxHeaderIndex
        {
            get { return _FaxHeaderIndex; }
            set { _FaxHeaderIndex = value; }
        }

        public virtual int? EmailHeaderIndex
        {
            get { return _EmailHeaderIndex; }
            set { _EmailHeaderIndex = value; }
        }

        public virtual int? WebsiteHeaderIndex
        {
            get { return _WebsiteHeaderIndex; }
            set { _WebsiteHeaderIndex = value; }
        }

        public virtual int? Address1HeaderIndex
        {
            get { return _Address1HeaderIndex; }
            set { _Address1HeaderIndex = value; }
        }

        public virtual int? Address2HeaderIndex
        {
            get { return _Address2HeaderIndex; }
            set { _Address2HeaderIndex = value; }
        }

        public virtual int? CityHeaderIndex
        {
            get { return _CityHeaderIndex; }
            set { _CityHeaderIndex = value; }
        }

        public virtual int? StateHeaderIndex
        {
            get { return _StateHeaderIndex; }
            set { _StateHeaderIndex = value; }
        }

        public virtual int? CountryHeaderIndex
        {
            get { return _CountryHeaderIndex; }
            set { _CountryHeaderIndex = value; }
        }

        public virtual int? PostalCodeHeaderIndex
        {
            get { return _PostalCodeHeaderIndex; }
            set { _PostalCodeHeaderIndex = value; }
        }

        public virtual int? AddressRemarksHeaderIndex
        {
            get { return _AddressRemarksHeaderIndex; }
            set { _AddressRemarksHeaderIndex = value; }
        }

        public virtual int? AddressTypeHeaderIndex
        {
            get { return _AddressTypeHeaderIndex; }
            set { _AddressTypeHeaderIndex = value; }
        }

        /// <summary>
        /// Reads and writes only the index field. Changing it leaves BillingAddress1HeaderIndex and
        /// the rest of the Billing group untouched.
        /// </summary>
        public virtual int? UsingBillingAddressHeaderIndex
        {
            get { return _UsingBillingAddressHeaderIndex; }
            set { _UsingBillingAddressHeaderIndex = value; }
        }

        public virtual int? BillingAddress1HeaderIndex
        {
            get { return _BillingAddress1HeaderIndex; }
            set { _BillingAddress1HeaderIndex = value; }
        }

        public virtual int? BillingAddress2HeaderIndex
        {
            get { return _BillingAddress2HeaderIndex; }
            set { _BillingAddress2HeaderIndex = value; }
        }

        public virtual int? BillingCityHeaderIndex
        {
            get { return _BillingCityHeaderIndex; }
            set { _BillingCityHeaderIndex = value; }
        }

        public virtual int? BillingStateHeaderIndex
        {
            get { return _BillingStateHeaderIndex; }
            set { _BillingStateHeaderIndex = value; }
        }

        public virtual int? BillingCountryHeaderIndex
        {
            get { return _BillingCountryHeaderIndex; }
            set { _BillingCountryHeaderIndex = value; }
        }

        public virtual int? BillingPostalCodeHeaderIndex
        {
            get { return _BillingPostalCodeHeaderIndex; }
            set { _BillingPostalCodeHeaderIndex = value; }
        }

        public virtual int? BillingAddressRemarksHeaderIndex
        {
            get { return _BillingAddressRemarksHeaderIndex; }
            set { _BillingAddressRemarksHeaderIndex = value; }
        }

        public virtual int? BillingAddressTypeHeaderIndex
        {
            get { return _BillingAddressTypeHeaderIndex; }
            set { _BillingAddressTypeHeaderIndex = value; }
        }

        /// <summary>
        /// Same as the Billing counterpart: this is a plain index accessor, and no Shipping
        /// property reacts to it.
        /// </summary>
        public virtual int? UsingShippingAddressHeaderIndex
        {
            get { return _UsingShippingAddressHeaderIndex; }
            set { _UsingShippingAddressHeaderIndex = value; }
        }

        public virtual int? ShippingAddress1HeaderIndex
        {
            get { return _ShippingAddress1HeaderIndex; }
            set { _ShippingAddress1HeaderIndex = value; }
        }

        public virtual int? ShippingAddress2HeaderIndex
        {
            get { return _ShippingAddress2HeaderIndex; }
            set { _ShippingAddress2HeaderIndex = value; }
        }

        public virtual int? ShippingCityHeaderIndex
        {
            get { return _ShippingCityHeaderIndex; }
            set { _ShippingCityHeaderIndex = value; }
        }

        public virtual int? ShippingStateHeaderIndex
        {
            get { return _ShippingStateHeaderIndex; }
            set { _ShippingStateHeaderIndex = value; }
        }

        public virtual int? ShippingCountryHeaderIndex
        {
            get { return _ShippingCountryHeaderIndex; }
            set { _ShippingCountryHeaderIndex = value; }
        }

        public virtual int? ShippingPostalCodeHeaderIndex
        {
            get { return _ShippingPostalCodeHeaderIndex; }
            set { _ShippingPostalCodeHeaderIndex = value; }
        }

        public virtual int? ShippingAddressRemarksHeaderIndex
        {
            get { return _ShippingAddressRemarksHeaderIndex; }
            set { _ShippingAddressRemarksHeaderIndex = value; }
        }

        public virtual int? ShippingAddressTypeHeaderIndex
        {
            get { return _ShippingAddressTypeHeaderIndex; }
            set { _ShippingAddressTypeHeaderIndex = value; }
        }

        /// <summary>
        /// Custom1 through Custom10 are ten separate accessors. Setting Custom1 to 12 affects only
        /// _Custom1HeaderIndex.
        /// </summary>
        public virtual int? Custom1HeaderIndex
        {
            get { return _Custom1HeaderIndex; }
            set { _Custom1HeaderIndex = value; }
        }

        public virtual int? Custom2HeaderIndex
        {
            get { return _Custom2HeaderIndex; }
            set { _Custom2HeaderIndex = value; }
        }

        public virtual int? Custom3HeaderIndex
        {
            get { return _Custom3HeaderIndex; }
            set { _Custom3HeaderIndex = value; }
        }

        public virtual int? Custom4HeaderIndex
        {
            get { return _Custom4HeaderIndex; }
            set { _Custom4HeaderIndex = value; }
        }

        public virtual int? Custom5HeaderIndex
        {
            get { return _Custom5HeaderIndex; }
            set { _Custom5HeaderIndex = value; }
        }

        public virtual int? Custom6HeaderIndex
        {
            get { return _Custom6HeaderIndex; }
            set { _Custom6HeaderIndex = value; }
        }

        public virtual int? Custom7HeaderIndex
        {
            get { return _Custom7HeaderIndex; }
            set { _Custom7HeaderIndex = value; }
        }

        public virtual int? Custom8HeaderIndex
        {
            get { return _Custom8HeaderIndex; }
            set { _Custom8HeaderIndex = value; }
        }

        public virtual int? Custom9HeaderIndex
        {
            get { return _Custom9HeaderIndex; }
            set { _Custom9HeaderIndex = value; }
        }

        /// <summary>
        /// The highest numbered custom slot. Nothing here ties the custom numbers to column
        /// positions, so Custom10 may hold index 0.
        /// </summary>
        public virtual int? Custom10HeaderIndex
        {
            get { return _Custom10HeaderIndex; }
            set { _Custom10HeaderIndex = value; }
        }

        public virtual int? CCardTypeHeaderIndex
        {
            get { return _CCardTypeHeaderIndex; }
            set { _CCardTypeHeaderIndex = value; }
        }

        /// <summary>
        /// Stores the column position only. The card number value never passes through this class.
        /// </summary>
        public virtual int? CCardNumHeaderIndex
        {
            get { return _CCardNumHeaderIndex; }
            set { _CCardNumHeaderIndex = value; }
        }

        /// <summary>
        /// Accessor for the card security number column position. It can be set while the other
        /// card properties stay null.
        /// </summary>
        public virtual int? CCardSecurityNumHeaderIndex
        {
            get { return _CCardSecurityNumHeaderIndex; }
            set { _CCardSecurityNumHeaderIndex = value; }
        }

        public virtual int? CCardExpDateHeaderIndex
        {
            get { return _CCardExpDateHeaderIndex; }
            set { _CCardExpDateHeaderIndex = value; }
        }

        /// <summary>
        /// A plain accessor like the rest. A null result means no column is mapped for this field,
        /// not that it is false.
        /// </summary>
        public virtual int? IsActiveHeaderIndex
        {
            get { return _IsActiveHeaderIndex; }
            // Assigning null restores the starting, unmapped state for this field.
            set { _IsActiveHeaderIndex = value; }
        }
        #endregion
    }
}
