/*
 * Holds one purchase order line from an import, with the vendor, ship-to, tax and payment values
 * of its order held beside the line fields in the same object. Import code sets the properties one
 * by one and reads them back later. The constructor calls the virtual SetDefaultValues, which does
 * nothing here, so a new object starts with empty strings, zeros, false, nulls and the default of
 * each struct type. Tax, currency and item amounts are stored exactly as given and are never
 * recalculated from one another.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Holds one imported purchase order line together with its order header values. This is a generated base class of <see cref="ImpExpImportDataPurchaseOrder"/>.
    /// Setters store values without checking them.
    /// </summary>
    [Serializable()]
    public class GenImpExpImportDataPurchaseOrder : IImpExpImportData
    {
        #region Constructors

        /// <summary>
        /// SetDefaultValues is empty in this class but virtual, so a derived override runs during
        /// this constructor, before the derived constructor body. An override must not rely on
        /// state that body sets.
        /// </summary>
        public GenImpExpImportDataPurchaseOrder()
        {
            this.SetDefaultValues();
        }

        #endregion

        #region Variables
        /// <summary>
        /// VendorId is a non-nullable int. An unset vendor therefore reads as 0 and cannot be told
        /// apart from an id of 0, unlike the nullable LocationId and PaymentTermsId below.
        /// </summary>
        protected int _VendorId;
        public virtual int VendorId
        {
            get { return _VendorId; }
            set { _VendorId = value; }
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
        protected string _VendorOrderNumber = string.Empty;
        public virtual string VendorOrderNumber
        {
            get { return _VendorOrderNumber; }
            set { _VendorOrderNumber = value; }
        }
        /// <summary>
        /// OrderDate is a SmartDate held directly, so until it is set it holds the struct's default
        /// value. The later dates are SmartDate?, so null can mark a date the source left out.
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
        /// <summary>
        /// The vendor address and the ship-to address are two separate groups, and nothing here
        /// copies one into the other.
        /// </summary>
        protected string _VendorAddress1 = string.Empty;
        public virtual string VendorAddress1
        {
            get { return _VendorAddress1; }
            set { _VendorAddress1 = value; }
        }
        protected string _VendorAddress2 = string.Empty;
        public virtual string VendorAddress2
        {
            get { return _VendorAddress2; }
            set { _VendorAddress2 = value; }
        }
        protected string _VendorCity = string.Empty;
        public virtual string VendorCity
        {
            get { return _VendorCity; }
            set { _VendorCity = value; }
        }
        protected string _VendorState = string.Empty;
        public virtual string VendorState
        {
            get { return _VendorState; }
            set { _VendorState = value; }
        }
        protected string _VendorCountry = string.Empty;
        public virtual string VendorCountry
        {
            get { return _VendorCountry; }
            set { _VendorCountry = value; }
        }
        protected string _VendorPostalCode = string.Empty;
        public virtual string VendorPostalCode
        {
            get { return _VendorPostalCode; }
            set { _VendorPostalCode = value; }
        }
        protected string _VendorAddressRemarks = string.Empty;
        public virtual string VendorAddressRemarks
        {
            get { return _VendorAddressRemarks; }
            set { _VendorAddressRemarks = value; }
        }
        protected string _ShipToCompanyName = string.Empty;
        public virtual string ShipToCompanyName
        {
            get { return _ShipToCompanyName; }
            set { _ShipToCompanyName = value; }
        }
        protected string _ShipToAddress1 = string.Empty;
        public virtual string ShipToAddress1
        {
            get { return _ShipToAddress1; }
            set { _ShipToAddress1 = value; }
        }
        protected string _ShipToAddress2 = string.Empty;
        public virtual string ShipToAddress2
        {
            get { return _ShipToAddress2; }
            set { _ShipToAddress2 = value; }
        }
        protected string _ShipToCity = string.Empty;
        public virtual string ShipToCity
        {
            get { return _ShipToCity; }
            set { _ShipToCity = value; }
        }
        protected string _ShipToState = string.Empty;
        public virtual string ShipToState
        {
            get { return _ShipToState; }
            set { _ShipToState = value; }
        }
        protected string _ShipToCountry = string.Empty;
        public virtual string ShipToCountry
        {
            get { return _ShipToCountry; }
            set { _ShipToCountry = value; }
        }
        protected string _ShipToPostalCode = string.Empty;
        public virtual string ShipToPostalCode
        {
            get { return _ShipToPostalCode; }
            set { _ShipToPostalCode = value; }
        }
        protected string _ShipToAddressRemarks = string.Empty;
        public virtual string ShipToAddressRemarks
        {
            get { return _ShipToAddressRemarks; }
            set { _ShipToAddressRemarks = value; }
        }
        protected int? _LocationId;
        public virtual int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        /// <summary>
        /// CurrencyId and ExchangeRate both start at 0 and are not checked against each other. A
        /// record imported without a rate keeps 0, so code that uses the rate must decide how to
        /// treat that value.
        /// </summary>
        protected int _CurrencyId;
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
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
        /// Tax1Rate and Tax2Rate are nullable, so a missing rate (null) is kept apart from a rate
        /// of 0. CalculateTax2OnTax1 and TaxOnShipping are stored flags only, and no tax is
        /// computed in this class.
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
        /// RequestShipDate, DueDate and DatePaid are nullable SmartDates, where null means no date
        /// was given. No order between these dates is enforced.
        /// </summary>
        protected SmartDate? _RequestShipDate;
        public virtual SmartDate? RequestShipDate
        {
            get { return _RequestShipDate; }
            set { _RequestShipDate = value; }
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
        /// AmountPaid is a plain decimal that starts at 0. OrderExtra is nullable, so a missing
        /// OrderExtra is kept apart from an OrderExtra of 0.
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
        /// Custom1 to Custom3 are free text slots that start empty and have no length limit here.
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
        /// ItemQuantity, ItemUnitPrice, ItemDiscount and ItemSubtotal are stored independently, and
        /// ItemSubtotal is not derived from the others. A line with quantity 3 and unit price 10
        /// keeps whatever subtotal the source gave, whether that is 30 or not.
        /// </summary>
        protected decimal _ItemQuantity;
        public virtual decimal ItemQuantity
        {
            get { return _ItemQuantity; }
            set { _ItemQuantity = value; }
        }
        /// <summary>
        /// ItemQuantityUoM is plain text and is not checked against any list of units.
        /// </summary>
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
        /// only stores the value and does not apply it to the price or subtotal.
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
        /// ItemTaxCodeId is a non-nullable int like OrderTaxCodeId, so an unset code reads as 0.
        /// This class does not choose between the line code and the order code.
        /// </summary>
        protected int _ItemTaxCodeId;
        public virtual int ItemTaxCodeId
        {
            get { return _ItemTaxCodeId; }
            set { _ItemTaxCodeId = value; }
        }
        /// <summary>
        /// ItemVendorItemCode appears only on purchase order lines; the sales order line has no
        /// matching field.
        /// </summary>
        protected string _ItemVendorItemCode = string.Empty;
        public virtual string ItemVendorItemCode
        {
            get { return _ItemVendorItemCode; }
            set { _ItemVendorItemCode = value; }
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
