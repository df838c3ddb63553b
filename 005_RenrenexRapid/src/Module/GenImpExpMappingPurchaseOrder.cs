/*
 * Stores a set of independent nullable integer slots, one for each name such as VendorId,
 * ShipToCity or ItemQuantity. Each slot is a protected field exposed through a virtual get/set
 * property, and no member reads another, so slots can be set and read in any order. A new instance
 * starts with every slot null. The class is declared against IImpExpMapping, and the stored
 * integers get no checks on range, sign or repetition.
 */
#region GenImpExpMappingPurchaseOrder

using Csla.Data;
using Csla;
using Csla.Security;

namespace Renrenex.Rapid.Module
{
  public partial class GenImpExpMappingPurchaseOrder : IImpExpMapping
  {
    #region Business Methods

    #region Column Indexes

    /// <summary>
    /// The backing field is protected rather than private, so a derived class can write it directly
    /// and bypass any override of the virtual setter. Its default is null, meaning no index has
    /// been assigned.
    /// </summary>
    protected int? _VendorIdHeaderIndex;
    /// <summary>
    /// The getter returns exactly what the setter last stored, with no validation. 0 is a real
    /// value distinct from null, and negative numbers or a number already held by another slot are
    /// kept as given. For example, after VendorIdHeaderIndex = 0, HasValue is true and Value is 0,
    /// while a new instance reports HasValue false.
    /// </summary>
    public virtual int? VendorIdHeaderIndex
    {
      get { return _VendorIdHeaderIndex; }
      set { _VendorIdHeaderIndex = value; }
    }

    /// <summary>
    /// Every later property repeats this shape of protected nullable field plus virtual
    /// pass-through accessor, so overriding one property changes behaviour for that slot only.
    /// </summary>
    protected int? _ContactNameHeaderIndex;
    public virtual int? ContactNameHeaderIndex
    {
      get { return _ContactNameHeaderIndex; }
      set { _ContactNameHeaderIndex = value; }
    }

    protected int? _PhoneHeaderIndex;
    public virtual int? PhoneHeaderIndex
    {
      get { return _PhoneHeaderIndex; }
      set { _PhoneHeaderIndex = value; }
    }

    /// <summary>
    /// The two address-line slots are separate values: setting VendorAddress1HeaderIndex neither
    /// sets nor clears VendorAddress2HeaderIndex.
    /// </summary>
    protected int? _VendorAddress1HeaderIndex;
    public virtual int? VendorAddress1HeaderIndex
    {
      get { return _VendorAddress1HeaderIndex; }
      set { _VendorAddress1HeaderIndex = value; }
    }

    protected int? _VendorAddress2HeaderIndex;
    public virtual int? VendorAddress2HeaderIndex
    {
      get { return _VendorAddress2HeaderIndex; }
      set { _VendorAddress2HeaderIndex = value; }
    }

    protected int? _VendorCityHeaderIndex;
    public virtual int? VendorCityHeaderIndex
    {
      get { return _VendorCityHeaderIndex; }
      set { _VendorCityHeaderIndex = value; }
    }

    protected int? _VendorStateHeaderIndex;
    public virtual int? VendorStateHeaderIndex
    {
      get { return _VendorStateHeaderIndex; }
      set { _VendorStateHeaderIndex = value; }
    }

    protected int? _VendorCountryHeaderIndex;
    public virtual int? VendorCountryHeaderIndex
    {
      get { return _VendorCountryHeaderIndex; }
      set { _VendorCountryHeaderIndex = value; }
    }

    protected int? _VendorPostalCodeHeaderIndex;
    public virtual int? VendorPostalCodeHeaderIndex
    {
      get { return _VendorPostalCodeHeaderIndex; }
      set { _VendorPostalCodeHeaderIndex = value; }
    }

    /// <summary>
    /// The remarks slot is as independent as the other vendor address slots, and leaving it null
    /// has no effect on them.
    /// </summary>
    protected int? _VendorAddressRemarksHeaderIndex;
    public virtual int? VendorAddressRemarksHeaderIndex
    {
      get { return _VendorAddressRemarksHeaderIndex; }
      set { _VendorAddressRemarksHeaderIndex = value; }
    }

    /// <summary>
    /// The ShipTo slots mirror the vendor address slots one for one but share no storage with them.
    /// Equal numbers in both groups are accepted, and both are stored.
    /// </summary>
    protected int? _ShipToCompanyNameHeaderIndex;
    public virtual int? ShipToCompanyNameHeaderIndex
    {
      get { return _ShipToCompanyNameHeaderIndex; }
      set { _ShipToCompanyNameHeaderIndex = value; }
    }

    protected int? _ShipToAddress1HeaderIndex;
    public virtual int? ShipToAddress1HeaderIndex
    {
      get { return _ShipToAddress1HeaderIndex; }
      set { _ShipToAddress1HeaderIndex = value; }
    }

    protected int? _ShipToAddress2HeaderIndex;
    public virtual int? ShipToAddress2HeaderIndex
    {
      get { return _ShipToAddress2HeaderIndex; }
      set { _ShipToAddress2HeaderIndex = value; }
    }

    protected int? _ShipToCityHeaderIndex;
    public virtual int? ShipToCityHeaderIndex
    {
      get { return _ShipToCityHeaderIndex; }
      set { _ShipToCityHeaderIndex = value; }
    }

    protected int? _ShipToStateHeaderIndex;
    public virtual int? ShipToStateHeaderIndex
    {
      get { return _ShipToStateHeaderIndex; }
      set { _ShipToStateHeaderIndex = value; }
    }

    protected int? _ShipToCountryHeaderIndex;
    public virtual int? ShipToCountryHeaderIndex
    {
      get { return _ShipToCountryHeaderIndex; }
      set { _ShipToCountryHeaderIndex = value; }
    }

    protected int? _ShipToPostalCodeHeaderIndex;
    public virtual int? ShipToPostalCodeHeaderIndex
    {
      get { return _ShipToPostalCodeHeaderIndex; }
      set { _ShipToPostalCodeHeaderIndex = value; }
    }

    protected int? _ShipToAddressRemarksHeaderIndex;
    public virtual int? ShipToAddressRemarksHeaderIndex
    {
      get { return _ShipToAddressRemarksHeaderIndex; }
      set { _ShipToAddressRemarksHeaderIndex = value; }
    }

    /// <summary>
    /// The currency and exchange rate slots are not linked: one can hold a number while the other
    /// stays null.
    /// </summary>
    protected int? _CurrencyIdHeaderIndex;
    public virtual int? CurrencyIdHeaderIndex
    {
      get { return _CurrencyIdHeaderIndex; }
      set { _CurrencyIdHeaderIndex = value; }
    }

    protected int? _ExchangeRateHeaderIndex;
    public virtual int? ExchangeRateHeaderIndex
    {
      get { return _ExchangeRateHeaderIndex; }
      set { _ExchangeRateHeaderIndex = value; }
    }

    /// <summary>
    /// The date slots hold only an integer position like every other slot; nothing here parses or
    /// checks a date.
    /// </summary>
    protected int? _OrderDateHeaderIndex;
    public virtual int? OrderDateHeaderIndex
    {
      get { return _OrderDateHeaderIndex; }
      set { _OrderDateHeaderIndex = value; }
    }

    protected int? _OrderNumberHeaderIndex;
    public virtual int? OrderNumberHeaderIndex
    {
      get { return _OrderNumberHeaderIndex; }
      set { _OrderNumberHeaderIndex = value; }
    }

    protected int? _OrderRemarksHeaderIndex;
    public virtual int? OrderRemarksHeaderIndex
    {
      get { return _OrderRemarksHeaderIndex; }
      set { _OrderRemarksHeaderIndex = value; }
    }

    protected int? _OrderExtraHeaderIndex;
    public virtual int? OrderExtraHeaderIndex
    {
      get { return _OrderExtraHeaderIndex; }
      set { _OrderExtraHeaderIndex = value; }
    }

    protected int? _DueDateHeaderIndex;
    public virtual int? DueDateHeaderIndex
    {
      get { return _DueDateHeaderIndex; }
      set { _DueDateHeaderIndex = value; }
    }

    protected int? _DatePaidHeaderIndex;
    public virtual int? DatePaidHeaderIndex
    {
      get { return _DatePaidHeaderIndex; }
      set { _DatePaidHeaderIndex = value; }
    }

    /// <summary>
    /// AmountPaidHeaderIndex is unrelated to DatePaidHeaderIndex in this code, so setting one
    /// leaves the other unchanged.
    /// </summary>
    protected int? _AmountPaidHeaderIndex;
    public virtual int? AmountPaidHeaderIndex
    {
      get { return _AmountPaidHeaderIndex; }
      set { _AmountPaidHeaderIndex = value; }
    }

    protected int? _RequestShipDateHeaderIndex;
    public virtual int? RequestShipDateHeaderIndex
    {
      get { return _RequestShipDateHeaderIndex; }
      set { _RequestShipDateHeaderIndex = value; }
    }

    protected int? _VendorOrderNumberHeaderIndex;
    public virtual int? VendorOrderNumberHeaderIndex
    {
      get { return _VendorOrderNumberHeaderIndex; }
      set { _VendorOrderNumberHeaderIndex = value; }
    }

    protected int? _LocationIdHeaderIndex;
    public virtual int? LocationIdHeaderIndex
    {
      get { return _LocationIdHeaderIndex; }
      set { _LocationIdHeaderIndex = value; }
    }

    protected int? _PaymentTermsIdHeaderIndex;
    public virtual int? PaymentTermsIdHeaderIndex
    {
      get { return _PaymentTermsIdHeaderIndex; }
      set { _PaymentTermsIdHeaderIndex = value; }
    }

    protected int? _PaymentMethodHeaderIndex;
    public virtual int? PaymentMethodHeaderIndex
    {
      get { return _PaymentMethodHeaderIndex; }
      set { _PaymentMethodHeaderIndex = value; }
    }

    /// <summary>
    /// The order-level tax code slot is distinct from ItemTaxCodeIdHeaderIndex further down; both,
    /// either or neither may be set.
    /// </summary>
    protected int? _OrderTaxCodeIdHeaderIndex;
    public virtual int? OrderTaxCodeIdHeaderIndex
    {
      get { return _OrderTaxCodeIdHeaderIndex; }
      set { _OrderTaxCodeIdHeaderIndex = value; }
    }

    /// <summary>
    /// Tax1 and Tax2 each have their own rate and name slots. Assigning a rate index does not
    /// require the matching name index to be set.
    /// </summary>
    protected int? _Tax1RateHeaderIndex;
    public virtual int? Tax1RateHeaderIndex
    {
      get { return _Tax1RateHeaderIndex; }
      set { _Tax1RateHeaderIndex = value; }
    }

    protected int? _Tax2RateHeaderIndex;
    public virtual int? Tax2RateHeaderIndex
    {
      get { return _Tax2RateHeaderIndex; }
      set { _Tax2RateHeaderIndex = value; }
    }

    /// <summary>
    /// Although the name describes a flag, this slot is still a nullable integer index like the
    /// rest, not a boolean.
    /// </summary>
    protected int? _CalculateTax2OnTax1HeaderIndex;
    public virtual int? CalculateTax2OnTax1HeaderIndex
    {
      get { return _CalculateTax2OnTax1HeaderIndex; }
      set { _CalculateTax2OnTax1HeaderIndex = value; }
    }

    protected int? _Tax1NameHeaderIndex;
    public virtual int? Tax1NameHeaderIndex
    {
      get { return _Tax1NameHeaderIndex; }
      set { _Tax1NameHeaderIndex = value; }
    }

    protected int? _Tax2NameHeaderIndex;
    public virtual int? Tax2NameHeaderIndex
    {
      get { return _Tax2NameHeaderIndex; }
      set { _Tax2NameHeaderIndex = value; }
    }

    protected int? _TaxOnShippingHeaderIndex;
    public virtual int? TaxOnShippingHeaderIndex
    {
      get { return _TaxOnShippingHeaderIndex; }
      set { _TaxOnShippingHeaderIndex = value; }
    }

    /// <summary>
    /// The Item slots start here. They are stored the same way as the order-level slots, and
    /// nothing beyond their names marks them as a separate group.
    /// </summary>
    protected int? _ItemNameHeaderIndex;
    public virtual int? ItemNameHeaderIndex
    {
      get { return _ItemNameHeaderIndex; }
      set { _ItemNameHeaderIndex = value; }
    }

    protected int? _ItemDescriptionHeaderIndex;
    public virtual int? ItemDescriptionHeaderIndex
    {
      get { return _ItemDescriptionHeaderIndex; }
      set { _ItemDescriptionHeaderIndex = value; }
    }

    protected int? _ItemQuantityHeaderIndex;
    public virtual int? ItemQuantityHeaderIndex
    {
      get { return _ItemQuantityHeaderIndex; }
      set { _ItemQuantityHeaderIndex = value; }
    }

    /// <summary>
    /// The unit-of-measure slot is separate from ItemQuantityHeaderIndex, so a quantity index can
    /// be set while this one stays null.
    /// </summary>
    protected int? _ItemQuantityUoMHeaderIndex;
    public virtual int? ItemQuantityUoMHeaderIndex
    {
      get { return _ItemQuantityUoMHeaderIndex; }
      set { _ItemQuantityUoMHeaderIndex = value; }
    }

    protected int? _ItemUnitPriceHeaderIndex;
    public virtual int? ItemUnitPriceHeaderIndex
    {
      get { return _ItemUnitPriceHeaderIndex; }
      set { _ItemUnitPriceHeaderIndex = value; }
    }

    protected int? _ItemDiscountHeaderIndex;
    public virtual int? ItemDiscountHeaderIndex
    {
      get { return _ItemDiscountHeaderIndex; }
      set { _ItemDiscountHeaderIndex = value; }
    }

    protected int? _ItemVendorItemCodeHeaderIndex;
    public virtual int? ItemVendorItemCodeHeaderIndex
    {
      get { return _ItemVendorItemCodeHeaderIndex; }
      set { _ItemVendorItemCodeHeaderIndex = value; }
    }

    /// <summary>
    /// ItemSubtotalHeaderIndex is stored on its own. No slot value is computed from the quantity,
    /// unit price or discount indexes.
    /// </summary>
    protected int? _ItemSubtotalHeaderIndex;
    public virtual int? ItemSubtotalHeaderIndex
    {
      get { return _ItemSubtotalHeaderIndex; }
      set { _ItemSubtotalHeaderIndex = value; }
    }

    protected int? _ItemTaxCodeIdHeaderIndex;
    public virtual int? ItemTaxCodeIdHeaderIndex
    {
      get { return _ItemTaxCodeIdHeaderIndex; }
      set { _ItemTaxCodeIdHeaderIndex = value; }
    }

    /// <summary>
    /// The three Custom slots carry no meaning of their own here; they are plain numbered integer
    /// holders.
    /// </summary>
    protected int? _Custom1HeaderIndex;
    public virtual int? Custom1HeaderIndex
    {
      get { return _Custom1HeaderIndex; }
      set { _Custom1HeaderIndex = value; }
    }

    protected int? _Custom2HeaderIndex;
    public virtual int? Custom2HeaderIndex
    {
      get { return _Custom2HeaderIndex; }
      set { _Custom2HeaderIndex = value; }
    }

    /// <summary>
    /// Custom3HeaderIndex is the last slot. A new slot needs both a protected nullable field and a
    /// virtual property in this same pattern to match the rest.
    /// </summary>
    protected int? _Custom3HeaderIndex;
    public virtual int? Custom3HeaderIndex
    {
      get { return _Custom3HeaderIndex; }
      set { _Custom3HeaderIndex = value; }
    }
    #endregion

    #endregion
  }
}
#endregion
