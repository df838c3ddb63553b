/*
 * Holds a customer import mapping that pairs each customer field with a column header name (a
 * string) and a header index (a nullable int). The fields cover name, trade and contact details, a
 * main address, billing and shipping addresses with their "using" flags, ten custom slots, card
 * columns and an active flag. CmdFetchImportMappings is obtained through its static factory, which
 * sends a fresh command through CSLA's data portal and returns the object the portal hands back.
 * Callers then read or overwrite each pair through plain get/set properties. CmdSaveImportMappings
 * is nested privately in the customer mapping class. Every field here starts at null, and no
 * property validates, converts or cross-checks what it stores.
 */
using System.Data.SqlClient;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
public partial class GenImpExpMappingCustomer : IImpExpMapping
{
  #region Command Classes
  private partial class CmdSaveImportMappings : RenrenexCommandBase
  {
    #region Field(s)

    //Name
    private int? _NameHeaderIndex = null;
    //VendorPermitNumber
    private int? _VendorPermitNumberHeaderIndex = null;
    //Remarks
    private int? _RemarksHeaderIndex = null;
    //DefaultPricingSchemeId
    private int? _DefaultPricingSchemeIdHeaderIndex = null;
    //Discount
    private int? _DiscountHeaderIndex = null;
    //DefaultPaymentTermsId
    private int? _DefaultPaymentTermsIdHeaderIndex = null;
    //DefaultOrderTaxCodeId
    private int? _DefaultOrderTaxCodeIdHeaderIndex = null;
    //DefaultCarrier
    private int? _DefaultCarrierHeaderIndex = null;
    //DefaultPaymentMethod
    private int? _DefaultPaymentMethodHeaderIndex = null;
    //ContactName
    private int? _ContactNameHeaderIndex = null;
    //Phone
    private int? _PhoneHeaderIndex = null;
    //Fax
    private int? _FaxHeaderIndex = null;
    //Email
    private int? _EmailHeaderIndex = null;
    //Website
    private int? _WebsiteHeaderIndex = null;
    //Address1
    private int? _Address1HeaderIndex = null;
    //Address2
    private int? _Address2HeaderIndex = null;
    //City
    private int? _CityHeaderIndex = null;
    //State
    private int? _StateHeaderIndex = null;
    //Country
    private int? _CountryHeaderIndex = null;
    //PostalCode
    private int? _PostalCodeHeaderIndex = null;
    //AddressRemarks
    private int? _AddressRemarksHeaderIndex = null;
    //AddressType
    private int? _AddressTypeHeaderIndex = null;
    //UsingBillingAddress
    private int? _UsingBillingAddressHeaderIndex = null;
    //BillingAddress1
    private int? _BillingAddress1HeaderIndex = null;
    //BillingAddress2
    private int? _BillingAddress2HeaderIndex = null;
    //BillingCity
    private int? _BillingCityHeaderIndex = null;
    //BillingState
    private int? _BillingStateHeaderIndex = null;
    //BillingCountry
    private int? _BillingCountryHeaderIndex = null;
    //BillingPostalCode
    private int? _BillingPostalCodeHeaderIndex = null;
    //BillingAddressRemarks
    private int? _BillingAddressRemarksHeaderIndex = null;
    //BillingAddressType
    private int? _BillingAddressTypeHeaderIndex = null;
    //UsingShippingAddress
    private int? _UsingShippingAddressHeaderIndex = null;
    //ShippingAddress1
    private int? _ShippingAddress1HeaderIndex = null;
    //ShippingAddress2
    private int? _ShippingAddress2HeaderIndex = null;
    //ShippingCity
    private int? _ShippingCityHeaderIndex = null;
    //ShippingState
    private int? _ShippingStateHeaderIndex = null;
    //ShippingCountry
    private int? _ShippingCountryHeaderIndex = null;
    //ShippingPostalCode
    private int? _ShippingPostalCodeHeaderIndex = null;
    //ShippingAddressRemarks
    private int? _ShippingAddressRemarksHeaderIndex = null;
    //ShippingAddressType
    private int? _ShippingAddressTypeHeaderIndex = null;
    //Custom1
    private int? _Custom1HeaderIndex = null;
    //Custom2
    private int? _Custom2HeaderIndex = null;
    //Custom3
    private int? _Custom3HeaderIndex = null;
    //Custom4
    private int? _Custom4HeaderIndex = null;
    //Custom5
    private int? _Custom5HeaderIndex = null;
    //Custom6
    private int? _Custom6HeaderIndex = null;
    //Custom7
    private int? _Custom7HeaderIndex = null;
    //Custom8
    private int? _Custom8HeaderIndex = null;
    //Custom9
    private int? _Custom9HeaderIndex = null;
    //Custom10
    private int? _Custom10HeaderIndex = null;
    //CCardType
    private int? _CCardTypeHeaderIndex = null;
    //CCardNum
    private int? _CCardNumHeaderIndex = null;
    //CCardSecurityNum
    private int? _CCardSecurityNumHeaderIndex = null;
    //CCardExpDate
    private int? _CCardExpDateHeaderIndex = null;
    //IsActive
    private int? _IsActiveHeaderIndex = null;
    
    #endregion Field(s)

    #region Constructor(s)
    /// <summary>
    /// Takes no arguments and assigns nothing, so a new instance starts with every header index at
    /// null. Each index has to be set before a mapping means anything.
    /// </summary>
    public CmdSaveImportMappings()
    {
    }
    #endregion Constructor(s)
  }
  
  public partial class CmdFetchImportMappings : RenrenexCommandBase
  {
    #region Field(s)
    
    //Name
    private string _NameHeaderName = null;
    //VendorPermitNumber
    private string _VendorPermitNumberHeaderName = null;
    //Remarks
    private string _RemarksHeaderName = null;
    //DefaultPricingSchemeId
    private string _DefaultPricingSchemeIdHeaderName = null;
    //Discount
    private string _DiscountHeaderName = null;
    //DefaultPaymentTermsId
    private string _DefaultPaymentTermsIdHeaderName = null;
    //DefaultOrderTaxCodeId
    private string _DefaultOrderTaxCodeIdHeaderName = null;
    //DefaultCarrier
    private string _DefaultCarrierHeaderName = null;
    //DefaultPaymentMethod
    private string _DefaultPaymentMethodHeaderName = null;
    //ContactName
    private string _ContactNameHeaderName = null;
    //Phone
    private string _PhoneHeaderName = null;
    //Fax
    private string _FaxHeaderName = null;
    //Email
    private string _EmailHeaderName = null;
    //Website
    private string _WebsiteHeaderName = null;
    
    /// <summary>
    /// Main-address header names, all null until set. A null name and a null index together read as
    /// "no column chosen". The address type is held as a header name like any other field; nothing
    /// here parses or limits the values that column may later carry.
    /// </summary>
    private string _Address1HeaderName = null;
    private string _Address2HeaderName = null;
    private string _CityHeaderName = null;
    private string _StateHeaderName = null;
    private string _CountryHeaderName = null;
    private string _PostalCodeHeaderName = null;
    private string _AddressRemarksHeaderName = null;
    private string _AddressTypeHeaderName = null;
    /// <summary>
    /// Header for the column that says whether a billing address is in use. Only the header name is
    /// kept here, so the decision about using billing data is made wherever this mapping is
    /// consumed.
    /// </summary>
    private string _UsingBillingAddressHeaderName = null;
    /// <summary>
    /// Billing-address header names mirror the main-address block one for one: Address1, Address2,
    /// City, State, Country, PostalCode, Remarks and Type. A maintainer adding an address part
    /// should add it to all three blocks and to the index fields so the sets stay parallel.
    /// </summary>
    private string _BillingAddress1HeaderName = null;
    private string _BillingAddress2HeaderName = null;
    private string _BillingCityHeaderName = null;
    private string _BillingStateHeaderName = null;
    private string _BillingCountryHeaderName = null;
    private string _BillingPostalCodeHeaderName = null;
    private string _BillingAddressRemarksHeaderName = null;
    private string _BillingAddressTypeHeaderName = null;
    /// <summary>
    /// Shipping counterpart of the billing flag. It is a separate field, so billing and shipping
    /// can each be mapped or left null on their own.
    /// </summary>
    private string _UsingShippingAddressHeaderName = null;
    /// <summary>
    /// Shipping-address header names, the same eight parts as the main and billing blocks. Because
    /// they are distinct fields, one header name may be assigned to both a billing and a shipping
    /// field; nothing prevents the duplicate.
    /// </summary>
    private string _ShippingAddress1HeaderName = null;
    private string _ShippingAddress2HeaderName = null;
    private string _ShippingCityHeaderName = null;
    private string _ShippingStateHeaderName = null;
    private string _ShippingCountryHeaderName = null;
    private string _ShippingPostalCodeHeaderName = null;
    private string _ShippingAddressRemarksHeaderName = null;
    private string _ShippingAddressTypeHeaderName = null;
    
    //Custom1
    private string _Custom1HeaderName = null;
    //Custom2
    private string _Custom2HeaderName = null;
    //Custom3
    private string _Custom3HeaderName = null;
    //Custom4
    private string _Custom4HeaderName = null;
    //Custom5
    private string _Custom5HeaderName = null;
    //Custom6
    private string _Custom6HeaderName = null;
    //Custom7
    private string _Custom7HeaderName = null;
    //Custom8
    private string _Custom8HeaderName = null;
    //Custom9
    private string _Custom9HeaderName = null;
    //Custom10
    private string _Custom10HeaderName = null;
    
    /// <summary>
    /// These four fields hold only the header names of the card columns, not card values. Like the
    /// rest, each defaults to null and is stored exactly as given.
    /// </summary>
    private string _CCardTypeHeaderName = null;
    private string _CCardNumHeaderName = null;
    private string _CCardSecurityNumHeaderName = null;
    private string _CCardExpDateHeaderName = null;
    
    /// <summary>
    /// Header name for the active flag. A null here means no column is mapped, which is not the
    /// same as an inactive customer; this class draws no conclusion from it.
    /// </summary>
    private string _IsActiveHeaderName = null;
    
    #endregion Field(s)
    
    #region Factory Methods
    /// <summary>
    /// Static entry point for loading the mapping. Callers get a populated command back rather than
    /// constructing one, so the data portal round trip always happens before the properties are
    /// read.
    /// </summary>
    public static CmdFetchImportMappings FetchImportMappings()
    {
      // The new instance has every header name and index at null. Whatever the data portal fills
      // in arrives on the object it returns, not through this local.
      CmdFetchImportMappings cmd = new CmdFetchImportMappings();
      // DataPortal.Execute runs the command through CSLA and returns the command object after
      // execution, which need not be the instance passed in. Reassigning cmd keeps the caller from
      // reading the still-empty original.
      cmd = DataPortal.Execute<CmdFetchImportMappings>(cmd);
      // Returns the executed command, so a caller reads each mapping through the properties below,
      // such as NameHeaderName and NameHeaderIndex.
      return cmd;
    }

    #endregion Factory Methods
    
    #region Property(ies)
    
    /// <summary>
    /// Each customer field is exposed as a HeaderName/HeaderIndex pair, and the two members of a
    /// pair are independent. Setting the name does not set the index, and the reverse is also true,
    /// so a caller can hold one without the other.
    /// </summary>
    public string NameHeaderName
    {
      get {return _NameHeaderName;}
      set {_NameHeaderName = value;}
    }
    
    /// <summary>
    /// The index is int?, so null (no column) stays distinct from 0. Setting 0 stores 0, and the
    /// getter returns 0, not null, so a field mapped to the first position is not lost.
    /// </summary>
    public int? NameHeaderIndex
    {
      get {return _NameHeaderIndex;}
      set {_NameHeaderIndex = value;}
    }
    
    /// <summary>
    /// Stored as given, with no trimming or case change. A header name with trailing spaces keeps
    /// them, and any comparison against file headers has to allow for that.
    /// </summary>
    public string VendorPermitNumberHeaderName
    {
      get {return _VendorPermitNumberHeaderName;}
      set {_VendorPermitNumberHeaderName = value;}
    }
    
    /// <summary>
    /// No range check: a negative index or one past the last column is stored and returned
    /// unchanged. Bounds must be enforced by whoever reads columns with it.
    /// </summary>
    public int? VendorPermitNumberHeaderIndex
    {
      get {return _VendorPermitNumberHeaderIndex;}
      set {_VendorPermitNumberHeaderIndex = value;}
    }
    
    /// <summary>
    /// The setter accepts null, so assigning null clears a previously fetched header name.
    /// </summary>
    public string RemarksHeaderName
    {
      get {return _RemarksHeaderName;}
      set {_RemarksHeaderName = value;}
    }
    
    public int? RemarksHeaderIndex
    {
      get {return _RemarksHeaderIndex;}
      set {_RemarksHeaderIndex = value;}
    }
    
    /// <summary>
    /// The name ends in Id, but only the header is held here. Turning a cell's text into a pricing
    /// scheme id is not done by this class.
    /// </summary>
    public string DefaultPricingSchemeIdHeaderName
    {
      get {return _DefaultPricingSchemeIdHeaderName;}
      set {_DefaultPricingSchemeIdHeaderName = value;}
    }
    
    /// <summary>
    /// Two properties may hold the same index. If this and DiscountHeaderIndex were both set to 4,
    /// both getters would return 4 with no error.
    /// </summary>
    public int? DefaultPricingSchemeIdHeaderIndex
    {
      get {return _DefaultPricingSchemeIdHeaderIndex;}
      set {_DefaultPricingSchemeIdHeaderIndex = value;}
    }
    
    /// <summary>
    /// Discount header name as plain text. Any numeric parsing of the mapped column happens outside
    /// this accessor.
    /// </summary>
    public string DiscountHeaderName
    {
      get {return _DiscountHeaderName;}
      set {_DiscountHeaderName = value;}
    }
    
    public int? DiscountHeaderIndex
    {
      get {return _DiscountHeaderIndex;}
      set {_DiscountHeaderIndex = value;}
    }
    
    /// <summary>
    /// Like the other Id-suffixed fields, it stores only the header name for payment terms, not the
    /// resolved id.
    /// </summary>
    public string DefaultPaymentTermsIdHeaderName
    {
      get {return _DefaultPaymentTermsIdHeaderName;}
      set {_DefaultPaymentTermsIdHeaderName = value;}
    }
    
    public int? DefaultPaymentTermsIdHeaderIndex
    {
      get {return _DefaultPaymentTermsIdHeaderIndex;}
      set {_DefaultPaymentTermsIdHeaderIndex = value;}
    }
    
    /// <summary>
    /// Header for the default order tax code id column, kept as a string with no lookup.
    /// </summary>
    public string DefaultOrderTaxCodeIdHeaderName
    {
      get {return _DefaultOrderTaxCodeIdHeaderName;}
      set {_DefaultOrderTaxCodeIdHeaderName = value;}
    }
    
    public int? DefaultOrderTaxCodeIdHeaderIndex
    {
      get {return _DefaultOrderTaxCodeIdHeaderIndex;}
      set {_DefaultOrderTaxCodeIdHeaderIndex = value;}
    }
    
    /// <summary>
    /// Carrier and payment method below carry no Id suffix, yet they are stored the same way as the
    /// Id fields: a header string plus a nullable index.
    /// </summary>
    public string DefaultCarrierHeaderName
    {
      get {return _DefaultCarrierHeaderName;}
      set {_DefaultCarrierHeaderName = value;}
    }
    
    public int? DefaultCarrierHeaderIndex
    {
      get {return _DefaultCarrierHeaderIndex;}
      set {_DefaultCarrierHeaderIndex = value;}
    }
    
    public string DefaultPaymentMethodHeaderName
    {
      get {return _DefaultPaymentMethodHeaderName;}
      set {_DefaultPaymentMethodHeaderName = value;}
    }
    
    public int? DefaultPaymentMethodHeaderIndex
    {
      get {return _DefaultPaymentMethodHeaderIndex;}
      set {_DefaultPaymentMethodHeaderIndex = value;}
    }
    
    /// <summary>
    /// Contact name is one header, with no separate first and last parts among these fields.
    /// </summary>
    public string ContactNameHeaderName
    {
      get {return _ContactNameHeaderName;}
      set {_ContactNameHeaderName = value;}
    }
    
    public int? ContactNameHeaderIndex
    {
      get {return _ContactNameHeaderIndex;}
      set {_ContactNameHeaderIndex = value;}
    }
    
    /// <summary>
    /// Phone, Fax, Email and Website below hold header names only. Formats such as phone numbers or
    /// addresses are not checked here.
    /// </summary>
    public string PhoneHeaderName
    {
      get {return _PhoneHeaderName;}
      set {_PhoneHeaderName = value;}
    }
    
    public int? PhoneHeaderIndex
    {
      get {return _PhoneHeaderIndex;}
      set {_PhoneHeaderIndex = value;}
    }
    
    public string FaxHeaderName
    {
      get {return _FaxHeaderName;}
      set {_FaxHeaderName = value;}
    }
    
    public int? FaxHeaderIndex
    {
      get {return _FaxHeaderIndex;}
      set {_FaxHeaderIndex = value;}
    }
    
    public string EmailHeaderName
    {
      get {return _EmailHeaderName;}
      set {_EmailHeaderName = value;}
    }
    
    public int? EmailHeaderIndex
    {
      get {return _EmailHeaderIndex;}
      set {_EmailHeaderIndex = value;}
    }
    
    public string WebsiteHeaderName
    {
      get {return _WebsiteHeaderName;}
      set {_WebsiteHeaderName = value;}
    }
    
    public int? WebsiteHeaderIndex
    {
      get {return _WebsiteHeaderIndex;}
      set {_WebsiteHeaderIndex = value;}
    }
    
    /// <summary>
    /// Main-address properties. Assigning Address1HeaderName = "Street" and Address1HeaderIndex = 2
    /// stores "Street" and 2, and the getters return them unchanged.
    /// </summary>
    public string Address1HeaderName
    {
      get {return _Address1HeaderName;}
      set {_Address1HeaderName = value;}
    }
    
    /// <summary>
    /// Independent of BillingAddress1HeaderIndex and ShippingAddress1HeaderIndex. Changing one of
    /// the three leaves the other two as they were.
    /// </summary>
    public int? Address1HeaderIndex
    {
      get {return _Address1HeaderIndex;}
      set {_Address1HeaderIndex = value;}
    }
    
    public string Address2HeaderName
    {
      get {return _Address2HeaderName;}
      set {_Address2HeaderName = value;}
    }
    
    public int? Address2HeaderIndex
    {
      get {return _Address2HeaderIndex;}
      set {_Address2HeaderIndex = value;}
    }
    
    public string CityHeaderName
    {
      get {return _CityHeaderName;}
      set {_CityHeaderName = value;}
    }
    
    public int? CityHeaderIndex
    {
      get {return _CityHeaderIndex;}
      set {_CityHeaderIndex = value;}
    }
    
    public string StateHeaderName
    {
      get {return _StateHeaderName;}
      set {_StateHeaderName = value;}
    }
    
    public int? StateHeaderIndex
    {
      get {return _StateHeaderIndex;}
      set {_StateHeaderIndex = value;}
    }
    
    public string CountryHeaderName
    {
      get {return _CountryHeaderName;}
      set {_CountryHeaderName = value;}
    }
    
    public int? CountryHeaderIndex
    {
      get {return _CountryHeaderIndex;}
      set {_CountryHeaderIndex = value;}
    }
    
    public string PostalCodeHeaderName
    {
      get {return _PostalCodeHeaderName;}
      set {_PostalCodeHeaderName = value;}
    }
    
    public int? PostalCodeHeaderIndex
    {
      get {return _PostalCodeHeaderIndex;}
      set {_PostalCodeHeaderIndex = value;}
    }
    
    public string AddressRemarksHeaderName
    {
      get {return _AddressRemarksHeaderName;}
      set {_AddressRemarksHeaderName = value;}
    }
    
    public int? AddressRemarksHeaderIndex
    {
      get {return _AddressRemarksHeaderIndex;}
      set {_AddressRemarksHeaderIndex = value;}
    }
    
    /// <summary>
    /// The address type is mapped like a text column. Nothing here restricts which type values are
    /// accepted.
    /// </summary>
    public string AddressTypeHeaderName
    {
      get {return _AddressTypeHeaderName;}
      set {_AddressTypeHeaderName = value;}
    }
    
    public int? AddressTypeHeaderIndex
    {
      get {return _AddressTypeHeaderIndex;}
      set {_AddressTypeHeaderIndex = value;}
    }
    
    /// <summary>
    /// The using-billing flag header is a plain string. Setting it does not mark the billing
    /// properties below as required or optional.
    /// </summary>
    public string UsingBillingAddressHeaderName
    {
      get {return _UsingBillingAddressHeaderName;}
      set {_UsingBillingAddressHeaderName = value;}
    }
    
    /// <summary>
    /// A null index here leaves the billing flag unmapped, while the billing address fields can
    /// still carry their own indexes.
    /// </summary>
    public int? UsingBillingAddressHeaderIndex
    {
      get {return _UsingBillingAddressHeaderIndex;}
      set {_UsingBillingAddressHeaderIndex = value;}
    }
    
    /// <summary>
    /// Billing-address pairs repeat the main-address shape. Any code that copies between the blocks
    /// has to match them property by property, because they share no common type.
    /// </summary>
    public string BillingAddress1HeaderName
    {
      get {return _BillingAddress1HeaderName;}
      set {_BillingAddress1HeaderName = value;}
    }
    
    public int? BillingAddress1HeaderIndex
    {
      get {return _BillingAddress1HeaderIndex;}
      set {_BillingAddress1HeaderIndex = value;}
    }
    
    public string BillingAddress2HeaderName
    {
      get {return _BillingAddress2HeaderName;}
      set {_BillingAddress2HeaderName = value;}
    }
    
    public int? BillingAddress2HeaderIndex
    {
      get {return _BillingAddress2HeaderIndex;}
      set {_BillingAddress2HeaderIndex = value;}
    }
    
    public string BillingCityHeaderName
    {
      get {return _BillingCityHeaderName;}
      set {_BillingCityHeaderName = value;}
    }
    
    public int? BillingCityHeaderIndex
    {
      get {return _BillingCityHeaderIndex;}
      set {_BillingCityHeaderIndex = value;}
    }
    
    public string BillingStateHeaderName
    {
      get {return _BillingStateHeaderName;}
      set {_BillingStateHeaderName = value;}
    }
    
    public int? BillingStateHeaderIndex
    {
      get {return _BillingStateHeaderIndex;}
      set {_BillingStateHeaderIndex = value;}
    }
    
    public string BillingCountryHeaderName
    {
      get {return _BillingCountryHeaderName;}
      set {_BillingCountryHeaderName = value;}
    }
    
    public int? BillingCountryHeaderIndex
    {
      get {return _BillingCountryHeaderIndex;}
      set {_BillingCountryHeaderIndex = value;}
    }
    
    public string BillingPostalCodeHeaderName
    {
      get {return _BillingPostalCodeHeaderName;}
      set {_BillingPostalCodeHeaderName = value;}
    }
    
    public int? BillingPostalCodeHeaderIndex
    {
      get {return _BillingPostalCodeHeaderIndex;}
      set {_BillingPostalCodeHeaderIndex = value;}
    }
    
    public string BillingAddressRemarksHeaderName
    {
      get {return _BillingAddressRemarksHeaderName;}
      set {_BillingAddressRemarksHeaderName = value;}
    }
    
    public int? BillingAddressRemarksHeaderIndex
    {
      get {return _BillingAddressRemarksHeaderIndex;}
      set {_BillingAddressRemarksHeaderIndex = value;}
    }
    
    public string BillingAddressTypeHeaderName
    {
      get {return _BillingAddressTypeHeaderName;}
      set {_BillingAddressTypeHeaderName = value;}
    }
    
    public int? BillingAddressTypeHeaderIndex
    {
      get {return _BillingAddressTypeHeaderIndex;}
      set {_BillingAddressTypeHeaderIndex = value;}
    }
    
    /// <summary>
    /// Shipping counterpart of UsingBillingAddressHeaderName. It is stored independently, so one
    /// flag can be mapped while the other stays null.
    /// </summary>
    public string UsingShippingAddressHeaderName
    {
      get {return _UsingShippingAddressHeaderName;}
      set {_UsingShippingAddressHeaderName = value;}
    }
    
    public int? UsingShippingAddressHeaderIndex
    {
      get {return _UsingShippingAddressHeaderIndex;}
      set {_UsingShippingAddressHeaderIndex = value;}
    }
    
    /// <summary>
    /// Shipping-address pairs behave like the billing ones. Each of the eight parts has its own
    /// name and index with no defaults drawn from the main address.
    /// </summary>
    public string ShippingAddress1HeaderName
    {
      get {return _ShippingAddress1HeaderName;}
      set {_ShippingAddress1HeaderName = value;}
    }
    
    public int? ShippingAddress1HeaderIndex
    {
      get {return _ShippingAddress1HeaderIndex;}
      set {_ShippingAddress1HeaderIndex = value;}
    }
    
    public string ShippingAddress2HeaderName
    {
      get {return _ShippingAddress2HeaderName;}
      set {_ShippingAddress2HeaderName = value;}
    }
    
    public int? ShippingAddress2HeaderIndex
    {
      get {return _ShippingAddress2HeaderIndex;}
      set {_ShippingAddress2HeaderIndex = value;}
    }
    
    public string ShippingCityHeaderName
    {
      get {return _ShippingCityHeaderName;}
      set {_ShippingCityHeaderName = value;}
    }
    
    public int? ShippingCityHeaderIndex
    {
      get {return _ShippingCityHeaderIndex;}
      set {_ShippingCityHeaderIndex = value;}
    }
    
    public string ShippingStateHeaderName
    {
      get {return _ShippingStateHeaderName;}
      set {_ShippingStateHeaderName = value;}
    }
    
    public int? ShippingStateHeaderIndex
    {
      get {return _ShippingStateHeaderIndex;}
      set {_ShippingStateHeaderIndex = value;}
    }
    
    public string ShippingCountryHeaderName
    {
      get {return _ShippingCountryHeaderName;}
      set {_ShippingCountryHeaderName = value;}
    }
    
    public int? ShippingCountryHeaderIndex
    {
      get {return _ShippingCountryHeaderIndex;}
      set {_ShippingCountryHeaderIndex = value;}
    }
    
    public string ShippingPostalCodeHeaderName
    {
      get {return _ShippingPostalCodeHeaderName;}
      set {_ShippingPostalCodeHeaderName = value;}
    }
    
    public int? ShippingPostalCodeHeaderIndex
    {
      get {return _ShippingPostalCodeHeaderIndex;}
      set {_ShippingPostalCodeHeaderIndex = value;}
    }
    
    public string ShippingAddressRemarksHeaderName
    {
      get {return _ShippingAddressRemarksHeaderName;}
      set {_ShippingAddressRemarksHeaderName = value;}
    }
    
    public int? ShippingAddressRemarksHeaderIndex
    {
      get {return _ShippingAddressRemarksHeaderIndex;}
      set {_ShippingAddressRemarksHeaderIndex = value;}
    }
    
    /// <summary>
    /// Last of the address pairs. After it come the ten custom slots, which follow the same
    /// name/index pattern.
    /// </summary>
    public string ShippingAddressTypeHeaderName
    {
      get {return _ShippingAddressTypeHeaderName;}
      set {_ShippingAddressTypeHeaderName = value;}
    }
    
    public int? ShippingAddressTypeHeaderIndex
    {
      get {return _ShippingAddressTypeHeaderIndex;}
      set {_ShippingAddressTypeHeaderIndex = value;}
    }
    
    
    /// <summary>
    /// Custom slots are numbered 1 to 10 as separate properties, not an array. Adding an eleventh
    /// means adding a field pair and a property pair by hand.
    /// </summary>
    public string Custom1HeaderName
    {
      get {return _Custom1HeaderName;}
      set {_Custom1HeaderName = value;}
    }
    
    /// <summary>
    /// A custom index left at null means that slot is unmapped, which lets a mapping use some
    /// custom slots and skip others.
    /// </summary>
    public int? Custom1HeaderIndex
    {
      get {return _Custom1HeaderIndex;}
      set {_Custom1HeaderIndex = value;}
    }
    
    public string Custom2HeaderName
    {
      get {return _Custom2HeaderName;}
      set {_Custom2HeaderName = value;}
    }
    
    public int? Custom2HeaderIndex
    {
      get {return _Custom2HeaderIndex;}
      set {_Custom2HeaderIndex = value;}
    }
    
    public string Custom3HeaderName
    {
      get {return _Custom3HeaderName;}
      set {_Custom3HeaderName = value;}
    }
    
    public int? Custom3HeaderIndex
    {
      get {return _Custom3HeaderIndex;}
      set {_Custom3HeaderIndex = value;}
    }
    
    public string Custom4HeaderName
    {
      get {return _Custom4HeaderName;}
      set {_Custom4HeaderName = value;}
    }
    
    public int? Custom4HeaderIndex
    {
      get {return _Custom4HeaderIndex;}
      set {_Custom4HeaderIndex = value;}
    }
    
    public string Custom5HeaderName
    {
      get {return _Custom5HeaderName;}
      set {_Custom5HeaderName = value;}
    }
    
    public int? Custom5HeaderIndex
    {
      get {return _Custom5HeaderIndex;}
      set {_Custom5HeaderIndex = value;}
    }
    
    public string Custom6HeaderName
    {
      get {return _Custom6HeaderName;}
      set {_Custom6HeaderName = value;}
    }
    
    public int? Custom6HeaderIndex
    {
      get {return _Custom6HeaderIndex;}
      set {_Custom6HeaderIndex = value;}
    }
    
    public string Custom7HeaderName
    {
      get {return _Custom7HeaderName;}
      set {_Custom7HeaderName = value;}
    }
    
    public int? Custom7HeaderIndex
    {
      get {return _Custom7HeaderIndex;}
      set {_Custom7HeaderIndex = value;}
    }
    
    public string Custom8HeaderName
    {
      get {return _Custom8HeaderName;}
      set {_Custom8HeaderName = value;}
    }
    
    public int? Custom8HeaderIndex
    {
      get {return _Custom8HeaderIndex;}
      set {_Custom8HeaderIndex = value;}
    }
    
    public string Custom9HeaderName
    {
      get {return _Custom9HeaderName;}
      set {_Custom9HeaderName = value;}
    }
    
    public int? Custom9HeaderIndex
    {
      get {return _Custom9HeaderIndex;}
      set {_Custom9HeaderIndex = value;}
    }
    
    /// <summary>
    /// Tenth and last custom slot. The numbering jumps straight from Custom9 to Custom10, with no
    /// other custom fields in between.
    /// </summary>
    public string Custom10HeaderName
    {
      get {return _Custom10HeaderName;}
      set {_Custom10HeaderName = value;}
    }
    
    public int? Custom10HeaderIndex
    {
      get {return _Custom10HeaderIndex;}
      set {_Custom10HeaderIndex = value;}
    }
    
    /// <summary>
    /// Card type column header. The value is only the header text, not the card type itself.
    /// </summary>
    public string CCardTypeHeaderName
    {
      get {return _CCardTypeHeaderName;}
      set {_CCardTypeHeaderName = value;}
    }
    
    public int? CCardTypeHeaderIndex
    {
      get {return _CCardTypeHeaderIndex;}
      set {_CCardTypeHeaderIndex = value;}
    }
    
    /// <summary>
    /// Holds the header under which card numbers appear, not a number. Reading the getter returns
    /// only the stored header string.
    /// </summary>
    public string CCardNumHeaderName
    {
      get {return _CCardNumHeaderName;}
      set {_CCardNumHeaderName = value;}
    }
    
    public int? CCardNumHeaderIndex
    {
      get {return _CCardNumHeaderIndex;}
      set {_CCardNumHeaderIndex = value;}
    }
    
    public string CCardSecurityNumHeaderName
    {
      get {return _CCardSecurityNumHeaderName;}
      set {_CCardSecurityNumHeaderName = value;}
    }
    
    /// <summary>
    /// Nullable like every index. If the security-number column is absent from the source, it can
    /// stay null while the other card columns are mapped.
    /// </summary>
    public int? CCardSecurityNumHeaderIndex
    {
      get {return _CCardSecurityNumHeaderIndex;}
      set {_CCardSecurityNumHeaderIndex = value;}
    }
    
    public string CCardExpDateHeaderName
    {
      get {return _CCardExpDateHeaderName;}
      set {_CCardExpDateHeaderName = value;}
    }
    
    /// <summary>
    /// Stores only the header for the expiry column. No date parsing or format is applied by this
    /// property.
    /// </summary>
    public int? CCardExpDateHeaderIndex
    {
      get {return _CCardExpDateHeaderIndex;}
      set {_CCardExpDateHeaderIndex = value;}
    }
    
    /// <summary>
    /// Last pair in the mapping. The active flag's header name and index work like the others: null
    /// means unmapped, and 0 is a real position.
    /// </summary>
    public string IsActiveHeaderName
    {
      get {return _IsActiveHeaderName;}
      set {_IsActiveHeaderName = value;}
    }
    
    /// <summary>
    /// Getter and setter pass the value through untouched. A caller that sets 7 reads back 7, and
    /// one that sets null reads back null.
    /// </summary>
    public int? IsActiveHeaderIndex
    {
      get {return _IsActiveHeaderIndex;}
      set {_IsActiveHeaderIndex = value;}
    }
    
    #endregion Property(ies)
  }
  #endregion Command Classes
}
}
