/*
 * Holds one sales order line from an import, with the customer, billing, shipping, tax and payment
 * values of its order held beside the line fields in the same object. Import code fills the
 * properties one at a time and reads them back later. Every getter returns the field as stored,
 * and every setter writes it without checks or side effects. The constructor calls the virtual
 * SetDefaultValues, which is empty here, so a new object starts with empty strings, zeros, false,
 * nulls and default structs. Amounts, rates and dates are never derived from one another inside
 * this class.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds one imported sales order line together with its order header values. This is a generated base class of <see cref="ImpExpImportDataSalesOrder"/>.
    /// Setters store values without checking them.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataSalesOrder : IImpExpImportData
    {
        #region Constructors

        /// <summary>
        /// SetDefaultValues is virtual, so an override in a derived class runs here, after that
        /// class's field initializers but before its constructor body. Anything the derived
        /// constructor sets is not yet visible to the override.
        /// </summary>
        public GenImpExpImportDataSalesOrder()
        {
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        /// <summary>
        /// CustomerId is a non-nullable int, so a record whose customer was never set reads as 0,
        /// the same as an id of 0.
        /// </summary>
        protected int _CustomerId;
        public virtual int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        /// <summary>
        /// Text fields start as string.Empty, and the setters keep whatever they are given,
        /// including null.
        /// </summary>
        protected string _OrderNumber = string.Empty;
        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }
        /// <summary>
        /// PONumber, SalesRep and the contact fields are stored as text. SalesRep is a string
        /// rather than an id, so no lookup happens in this class.
        /// </summary>
        protected string _PONumber = string.Empty;
        public virtual string PONumber
        {
            get { return _PONumber; }
            set { _PONumber = value; }
        }
        protected string _SalesRep = string.Empty;
        public virtual string SalesRep
        {
            get { return _SalesRep; }
            set { _SalesRep = value; }
        }
        /// <summary>
        /// OrderDate holds a SmartDate directly and keeps the struct's default until set. The other
        /// dates are nullable so that null can mark an absent date.
        /// </summary>
        protected SmartDate _OrderDate;
        public virtual SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }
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
        protected string _Email = string.Empty;
        public virtual string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        /// <summary>
        /// The billing and shipping groups are independent, and neither is copied from the other.
        /// Unlike the customer record, there is no flag saying which group is in use and no address
        /// type field.
        /// </summary>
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
        /// <summary>
        /// ShipToCompanyName belongs with the shipping group that follows it and, like every other
        /// field here, can be set on its own.
        /// </summary>
        protected string _ShipToCompanyName = string.Empty;
        public virtual string ShipToCompanyName
        {
            get { return _ShipToCompanyName; }
            set { _ShipToCompanyName = value; }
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
        /// <summary>
        /// LocationId and PricingSchemeId are nullable so that null stays distinct from an id of 0.
        /// CurrencyId below is not nullable, so an unset currency reads as 0.
        /// </summary>
        protected int? _LocationId;
        public virtual int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        protected int? _PricingSchemeId;
        public virtual int? PricingSchemeId
        {
            get { return _PricingSchemeId; }
            set { _PricingSchemeId = value; }
        }
        protected int _CurrencyId;
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
        /// <summary>
        /// ExchangeRate starts at 0 and is not checked against CurrencyId. A record imported
        /// without a rate keeps 0, and code that uses the rate must decide how to treat that value.
        /// </summary>
        protected decimal _ExchangeRate;
        public virtual decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }
        protected int _OrderTaxCodeId;
        public virtual int OrderTaxCodeId
        {
            get { return _OrderTaxCodeId; }
            set { _OrderTaxCodeId = value; }
        }
        /// <summary>
        /// Tax1Rate and Tax2Rate are nullable, so a missing rate differs from a rate of 0.
        /// CalculateTax2OnTax1 and TaxOnShipping are only stored flags, and no tax amount is
        /// computed here.
        /// </summary>
        protected decimal? _Tax1Rate;
        public virtual decimal? Tax1Rate
        {
            get { return _Tax1Rate; }
            set { _Tax1Rate = value; }
        }
        protected decimal? _Tax2Rate;
        public virtual decimal? Tax2Rate
        {
            get { return _Tax2Rate; }
            set { _Tax2Rate = value; }
        }
        protected bool _CalculateTax2OnTax1;
        public virtual bool CalculateTax2OnTax1
        {
            get { return _CalculateTax2OnTax1; }
            set { _CalculateTax2OnTax1 = value; }
        }
        protected string _Tax1Name = string.Empty;
        public virtual string Tax1Name
        {
            get { return _Tax1Name; }
            set { _Tax1Name = value; }
        }
        protected string _Tax2Name = string.Empty;
        public virtual string Tax2Name
        {
            get { return _Tax2Name; }
            set { _Tax2Name = value; }
        }
        protected bool _TaxOnShipping;
        public virtual bool TaxOnShipping
        {
            get { return _TaxOnShipping; }
            set { _TaxOnShipping = value; }
        }
        protected int? _PaymentTermsId;
        public virtual int? PaymentTermsId
        {
            get { return _PaymentTermsId; }
            set { _PaymentTermsId = value; }
        }
        protected string _PaymentMethod = string.Empty;
        public virtual string PaymentMethod
        {
            get { return _PaymentMethod; }
            set { _PaymentMethod = value; }
        }
        /// <summary>
        /// RequestShipDate, InvoicedDate, DueDate and DatePaid are nullable SmartDates with no
        /// order enforced between them. A DatePaid earlier than InvoicedDate is stored as given.
        /// </summary>
        protected SmartDate? _RequestShipDate;
        public virtual SmartDate? RequestShipDate
        {
            get { return _RequestShipDate; }
            set { _RequestShipDate = value; }
        }
        protected SmartDate? _InvoicedDate;
        public virtual SmartDate? InvoicedDate
        {
            get { return _InvoicedDate; }
            set { _InvoicedDate = value; }
        }
        protected SmartDate? _DueDate;
        public virtual SmartDate? DueDate
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }
        protected SmartDate? _DatePaid;
        public virtual SmartDate? DatePaid
        {
            get { return _DatePaid; }
            set { _DatePaid = value; }
        }
        /// <summary>
        /// AmountPaid starts at 0 and is not compared with any order total, so a partial payment,
        /// an overpayment or 0 is kept as given. OrderExtra below is nullable, so its absence
        /// differs from 0.
        /// </summary>
        protected decimal _AmountPaid;
        public virtual decimal AmountPaid
        {
            get { return _AmountPaid; }
            set { _AmountPaid = value; }
        }
        protected decimal? _OrderExtra;
        public virtual decimal? OrderExtra
        {
            get { return _OrderExtra; }
            set { _OrderExtra = value; }
        }
        protected string _OrderRemarks = string.Empty;
        public virtual string OrderRemarks
        {
            get { return _OrderRemarks; }
            set { _OrderRemarks = value; }
        }
        /// <summary>
        /// Custom1 to Custom3 are free text slots that start empty and carry no meaning or limit in
        /// this class.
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
        /// <summary>
        /// From ItemName on, the fields describe the line itself rather than its order.
        /// </summary>
        protected string _ItemName = string.Empty;
        public virtual string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }
        protected string _ItemDescription = string.Empty;
        public virtual string ItemDescription
        {
            get { return _ItemDescription; }
            set { _ItemDescription = value; }
        }
        /// <summary>
        /// ItemQuantity, ItemUnitPrice, ItemDiscount and ItemSubtotal are not tied together. With
        /// quantity 2 and unit price 15.50, ItemSubtotal still holds whatever was assigned, which
        /// is 0 if nothing was.
        /// </summary>
        protected decimal _ItemQuantity;
        public virtual decimal ItemQuantity
        {
            get { return _ItemQuantity; }
            set { _ItemQuantity = value; }
        }
        protected string _ItemQuantityUoM = string.Empty;
        public virtual string ItemQuantityUoM
        {
            get { return _ItemQuantityUoM; }
            set { _ItemQuantityUoM = value; }
        }
        protected decimal _ItemUnitPrice;
        public virtual decimal ItemUnitPrice
        {
            get { return _ItemUnitPrice; }
            set { _ItemUnitPrice = value; }
        }
        /// <summary>
        /// ItemDiscount holds the default of PercentOrFixedAmountStruct until it is set. This class
        /// stores it without applying it to the price or subtotal.
        /// </summary>
        protected PercentOrFixedAmountStruct _ItemDiscount;
        public virtual PercentOrFixedAmountStruct ItemDiscount
        {
            get { return _ItemDiscount; }
            set { _ItemDiscount = value; }
        }
        protected decimal _ItemSubtotal;
        public virtual decimal ItemSubtotal
        {
            get { return _ItemSubtotal; }
            set { _ItemSubtotal = value; }
        }
        /// <summary>
        /// ItemTaxCodeId and OrderTaxCodeId are both plain ints that default to 0, and this class
        /// does not choose between them.
        /// </summary>
        protected int _ItemTaxCodeId;
        public virtual int ItemTaxCodeId
        {
            get { return _ItemTaxCodeId; }
            set { _ItemTaxCodeId = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Sets the default values of a new record.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
        }
        #endregion
    }
}
