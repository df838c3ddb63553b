/*
 * Holds one customer row from an import as plain settable values that import code fills field by
 * field and reads back later. The constructor calls the virtual SetDefaultValues, which here only
 * marks the record active. Every other value starts as an empty string, zero, false or null. The
 * main, billing and shipping addresses are three parallel groups, each with its own type id, and
 * two flags record whether the billing and shipping groups are in use. Nothing links the groups:
 * each flag is stored beside its fields, and no setter reads or changes another field.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds one imported customer record. This is a generated base class of <see cref="ImpExpImportDataCustomer"/>.
    /// Setters store values without checking them.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataCustomer : IImpExpImportData
    {
        #region Constructors

        /// <summary>
        /// SetDefaultValues is virtual and runs from here. A derived override therefore runs after
        /// that class's field initializers but before its constructor body, so the override must
        /// not rely on anything that body sets.
        /// </summary>
        public GenImpExpImportDataCustomer()
        {
            // Defaults are applied once, at construction. Any value assigned through a setter
            // afterwards simply overwrites them.
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        /// <summary>
        /// Text fields start as string.Empty, so a freshly built record returns an empty string
        /// rather than null. The setters store whatever they get, so a caller that assigns null
        /// reads null back.
        /// </summary>
        protected string _Name = string.Empty;
        /// <summary>
        /// The properties are virtual, so a derived class can add checks or conversions in an
        /// override. The protected fields let derived code write values without going through those
        /// overrides, as SetDefaultValues does.
        /// </summary>
        public virtual string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        protected string _VendorPermitNumber = string.Empty;
        public virtual string VendorPermitNumber
        {
            get { return _VendorPermitNumber; }
            set { _VendorPermitNumber = value; }
        }
        protected string _Remarks = string.Empty;
        public virtual string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }
        /// <summary>
        /// Lookup ids are nullable so that a missing value (null) stays distinct from an id of 0.
        /// The same holds for DefaultPaymentTermsId and DefaultOrderTaxCodeId below.
        /// </summary>
        protected int? _DefaultPricingSchemeId;
        public virtual int? DefaultPricingSchemeId
        {
            get { return _DefaultPricingSchemeId; }
            set { _DefaultPricingSchemeId = value; }
        }
        /// <summary>
        /// Discount is a plain decimal with no range check. It is 0 when not set, and values such
        /// as -5 or 150 are kept exactly as given.
        /// </summary>
        protected decimal _Discount;
        public virtual decimal Discount
        {
            get { return _Discount; }
            set { _Discount = value; }
        }
        protected int? _DefaultPaymentTermsId;
        public virtual int? DefaultPaymentTermsId
        {
            get { return _DefaultPaymentTermsId; }
            set { _DefaultPaymentTermsId = value; }
        }
        protected int? _DefaultOrderTaxCodeId;
        public virtual int? DefaultOrderTaxCodeId
        {
            get { return _DefaultOrderTaxCodeId; }
            set { _DefaultOrderTaxCodeId = value; }
        }
        protected string _DefaultCarrier = string.Empty;
        public virtual string DefaultCarrier
        {
            get { return _DefaultCarrier; }
            set { _DefaultCarrier = value; }
        }
        protected string _DefaultPaymentMethod = string.Empty;
        public virtual string DefaultPaymentMethod
        {
            get { return _DefaultPaymentMethod; }
            set { _DefaultPaymentMethod = value; }
        }
        /// <summary>
        /// ContactName, Phone, Fax, Email and Website are kept as raw text. Nothing here checks the
        /// format of an email address, phone number or web address.
        /// </summary>
        protected string _ContactName = string.Empty;
        public virtual string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }
        protected string _Phone = string.Empty;
        public virtual string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        protected string _Fax = string.Empty;
        public virtual string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        protected string _Email = string.Empty;
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        protected string _Website = string.Empty;
        public virtual string Website
        {
            get { return _Website; }
            set { _Website = value; }
        }
        protected string _Address1 = string.Empty;
        public virtual string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; }
        }
        protected string _Address2 = string.Empty;
        public virtual string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; }
        }
        protected string _City = string.Empty;
        public virtual string City
        {
            get { return _City; }
            set { _City = value; }
        }
        protected string _State = string.Empty;
        public virtual string State
        {
            get { return _State; }
            set { _State = value; }
        }
        protected string _Country = string.Empty;
        public virtual string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        protected string _PostalCode = string.Empty;
        public virtual string PostalCode
        {
            get { return _PostalCode; }
            set { _PostalCode = value; }
        }
        protected string _AddressRemarks = string.Empty;
        public virtual string AddressRemarks
        {
            get { return _AddressRemarks; }
            set { _AddressRemarks = value; }
        }
        /// <summary>
        /// AddressType is nullable like the ids, and null means the source gave none. The billing
        /// and shipping groups have their own type fields, so the three groups can carry different
        /// types.
        /// </summary>
        protected int? _AddressType;
        public virtual int? AddressType
        {
            get { return _AddressType; }
            set { _AddressType = value; }
        }
        /// <summary>
        /// UsingBillingAddress starts false and is only a stored flag. Setting the billing fields
        /// below does not turn it on, and turning it off does not clear them, so readers must check
        /// the flag themselves.
        /// </summary>
        protected bool _UsingBillingAddress;
        public virtual bool UsingBillingAddress
        {
            get { return _UsingBillingAddress; }
            set { _UsingBillingAddress = value; }
        }
        protected string _BillingAddress1 = string.Empty;
        public virtual string BillingAddress1
        {
            get { return _BillingAddress1; }
            set { _BillingAddress1 = value; }
        }
        protected string _BillingAddress2 = string.Empty;
        public virtual string BillingAddress2
        {
            get { return _BillingAddress2; }
            set { _BillingAddress2 = value; }
        }
        protected string _BillingCity = string.Empty;
        public virtual string BillingCity
        {
            get { return _BillingCity; }
            set { _BillingCity = value; }
        }
        protected string _BillingState = string.Empty;
        public virtual string BillingState
        {
            get { return _BillingState; }
            set { _BillingState = value; }
        }
        protected string _BillingCountry = string.Empty;
        public virtual string BillingCountry
        {
            get { return _BillingCountry; }
            set { _BillingCountry = value; }
        }
        protected string _BillingPostalCode = string.Empty;
        public virtual string BillingPostalCode
        {
            get { return _BillingPostalCode; }
            set { _BillingPostalCode = value; }
        }
        protected string _BillingAddressRemarks = string.Empty;
        public virtual string BillingAddressRemarks
        {
            get { return _BillingAddressRemarks; }
            set { _BillingAddressRemarks = value; }
        }
        protected int? _BillingAddressType;
        public virtual int? BillingAddressType
        {
            get { return _BillingAddressType; }
            set { _BillingAddressType = value; }
        }
        /// <summary>
        /// UsingShippingAddress works the same way as UsingBillingAddress. It defaults to false and
        /// has no link to the shipping fields that follow it.
        /// </summary>
        protected bool _UsingShippingAddress;
        public virtual bool UsingShippingAddress
        {
            get { return _UsingShippingAddress; }
            set { _UsingShippingAddress = value; }
        }
        protected string _ShippingAddress1 = string.Empty;
        public virtual string ShippingAddress1
        {
            get { return _ShippingAddress1; }
            set { _ShippingAddress1 = value; }
        }
        protected string _ShippingAddress2 = string.Empty;
        public virtual string ShippingAddress2
        {
            get { return _ShippingAddress2; }
            set { _ShippingAddress2 = value; }
        }
        protected string _ShippingCity = string.Empty;
        public virtual string ShippingCity
        {
            get { return _ShippingCity; }
            set { _ShippingCity = value; }
        }
        protected string _ShippingState = string.Empty;
        public virtual string ShippingState
        {
            get { return _ShippingState; }
            set { _ShippingState = value; }
        }
        protected string _ShippingCountry = string.Empty;
        public virtual string ShippingCountry
        {
            get { return _ShippingCountry; }
            set { _ShippingCountry = value; }
        }
        protected string _ShippingPostalCode = string.Empty;
        public virtual string ShippingPostalCode
        {
            get { return _ShippingPostalCode; }
            set { _ShippingPostalCode = value; }
        }
        protected string _ShippingAddressRemarks = string.Empty;
        public virtual string ShippingAddressRemarks
        {
            get { return _ShippingAddressRemarks; }
            set { _ShippingAddressRemarks = value; }
        }
        protected int? _ShippingAddressType;
        public virtual int? ShippingAddressType
        {
            get { return _ShippingAddressType; }
            set { _ShippingAddressType = value; }
        }
        /// <summary>
        /// Custom1 to Custom10 are free text slots that start empty. This class gives them no
        /// meaning and no length limit.
        /// </summary>
        protected string _Custom1 = string.Empty;
        public virtual string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        protected string _Custom2 = string.Empty;
        public virtual string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        protected string _Custom3 = string.Empty;
        public virtual string Custom3
        {
            get { return _Custom3; }
            set { _Custom3 = value; }
        }
        protected string _Custom4 = string.Empty;
        public virtual string Custom4
        {
            get { return _Custom4; }
            set { _Custom4 = value; }
        }
        protected string _Custom5 = string.Empty;
        public virtual string Custom5
        {
            get { return _Custom5; }
            set { _Custom5 = value; }
        }
        protected string _Custom6 = string.Empty;
        public virtual string Custom6
        {
            get { return _Custom6; }
            set { _Custom6 = value; }
        }
        protected string _Custom7 = string.Empty;
        public virtual string Custom7
        {
            get { return _Custom7; }
            set { _Custom7 = value; }
        }
        protected string _Custom8 = string.Empty;
        public virtual string Custom8
        {
            get { return _Custom8; }
            set { _Custom8 = value; }
        }
        protected string _Custom9 = string.Empty;
        public virtual string Custom9
        {
            get { return _Custom9; }
            set { _Custom9 = value; }
        }
        protected string _Custom10 = string.Empty;
        public virtual string Custom10
        {
            get { return _Custom10; }
            set { _Custom10 = value; }
        }
        /// <summary>
        /// CCardType is a nullable id, while the card number, security number and expiry date are
        /// stored as text with no format check. CCardExpDate is a string, so no date parsing
        /// happens here.
        /// </summary>
        protected int? _CCardType;
        public virtual int? CCardType
        {
            get { return _CCardType; }
            set { _CCardType = value; }
        }
        protected string _CCardNum = string.Empty;
        public virtual string CCardNum
        {
            get { return _CCardNum; }
            set { _CCardNum = value; }
        }
        protected string _CCardSecurityNum = string.Empty;
        public virtual string CCardSecurityNum
        {
            get { return _CCardSecurityNum; }
            set { _CCardSecurityNum = value; }
        }
        protected string _CCardExpDate = string.Empty;
        public virtual string CCardExpDate
        {
            get { return _CCardExpDate; }
            set { _CCardExpDate = value; }
        }
        /// <summary>
        /// IsActive has no initializer, so its starting value comes from SetDefaultValues, which
        /// sets it to true during construction. An override in a subclass that skips the base call
        /// would leave it false.
        /// </summary>
        protected bool _IsActive;
        public virtual bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the default values of a new record.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
            // Imported records are active unless the source data says otherwise.
            _IsActive = true;
        }
        #endregion
    }
}
