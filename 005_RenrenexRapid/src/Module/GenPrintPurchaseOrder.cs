/*
 * Builds a read-only, print-ready snapshot of a purchase order. Each scalar value is copied once
 * from a PurchaseOrder into the protected backing fields, and the object then serves it back raw,
 * as a formatted date string, or as a currency string. Both constructors first create five child
 * line lists that are tied to this object. CopyFromPurchaseOrder then fills the header fields, has
 * each list copy its own rows from the same order, and finally calls the
 * DoAfterCopyFromPurchaseOrder hook. Currency formatting and the display of custom fields are
 * decided each time a property is read, not when the data is copied.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// Print PO
	/// </summary>
	[Serializable()]
	public class GenPrintPurchaseOrder : Csla.ReadOnlyBase<PrintPurchaseOrder>
	{
		#region Business Methods / Properties
		
    /// <summary>
    /// Purchase Order
    /// </summary>
    protected int _PurchaseOrderId = 0;
    /// <summary>
    /// Purchase Order
    /// </summary>
    public virtual int PurchaseOrderId
    {
			// Every property in this class is a plain field accessor with no validation, rule
			// checking or change notification. Values normally arrive through
			// CopyFromPurchaseOrder, which writes the backing fields directly, so an override of
			// one of these setters is not invoked during the copy.
			get
			{
          return _PurchaseOrderId;
	    }
	    set
	    {
                     _PurchaseOrderId = value;
  	    }
		}
		/// <summary>
		/// Hands the purchase order id to the CSLA base class as this object's identity. Two print
		/// snapshots of the same order therefore report the same id value, and an instance that was
		/// never copied reports the default 0.
		/// </summary>
		protected override object GetIdValue ()
		{	return _PurchaseOrderId; }
		///<summary>
		/// Auto-generated timestamp
		///</summary>
    protected byte[] _Timestamp = new byte[8];
		///<summary>
		/// Auto-generated timestamp
		///</summary>
        public virtual byte[] Timestamp
        {
			// Before any copy the field holds a new eight-element array. CopyFromPurchaseOrder
			// replaces it with whatever the source order's Timestamp property returns.
			get
			{
          return _Timestamp;
	    }
	    set
	    {
                     _Timestamp = value;
  	    }
		}
    /// <summary>
    /// Last Modification User
    /// </summary>
    protected int _LastModUserId = 0;
    /// <summary>
    /// Last Modification User
    /// </summary>
    public virtual int LastModUserId
    {
			get
			{
          return _LastModUserId;
	    }
	    set
	    {
                     _LastModUserId = value;
  	    }
		}
    /// <summary>
    /// Last Mod
    /// </summary>
    protected SmartDate _LastModDttm;
    /// <summary>
    /// Last Mod
    /// </summary>
    public virtual SmartDate LastModDttm
    {
		// SmartDate is a value type, so an instance that was never copied holds SmartDate's
		// default value and not a null reference.
		get
		{
                    return _LastModDttm;
	    }
	    set
	    {
                     _LastModDttm = value;
  	    }
		}

    /// <summary>
    /// Computed again on every read from the current field, so setting LastModDttm afterwards
    /// changes this string as well. The formatting rules live entirely in
    /// StringUtil.GetFormattedDate.
    /// </summary>
    public virtual string StrLastModDttm
    {
        get
        {
            return StringUtil.GetFormattedDate(_LastModDttm);
        }
    }
    /// <summary>
    /// Version
    /// </summary>
    protected int _Version = 0;
    /// <summary>
    /// Version
    /// </summary>
    public virtual int Version
    {
			// Copied as is from the source order, and only carried here; nothing in this class
			// compares or increments it.
			get
			{
          return _Version;
	    }
	    set
	    {
                     _Version = value;
  	    }
		}
    /// <summary>
    /// Order Status
    /// </summary>
    protected int _OrderStatus = 0;
    /// <summary>
    /// Order Status
    /// </summary>
    public virtual int OrderStatus
    {
			// A bare integer code. This class does not map it to any name or check its range, so a
			// report that needs a label must translate it elsewhere.
			get
			{
          return _OrderStatus;
	    }
	    set
	    {
                     _OrderStatus = value;
  	    }
		}
    /// <summary>
    /// Order Number
    /// </summary>
    protected string _OrderNumber = string.Empty;
    /// <summary>
    /// Order Number
    /// </summary>
    public virtual string OrderNumber
    {
			get
			{
          return _OrderNumber;
	    }
	    set
	    {
                     _OrderNumber = value;
  	    }
		}
    /// <summary>
    /// Vendor Order Number
    /// </summary>
    protected string _VendorOrderNumber = string.Empty;
    /// <summary>
    /// Vendor Order Number
    /// </summary>
    public virtual string VendorOrderNumber
    {
			get
			{
          return _VendorOrderNumber;
	    }
	    set
	    {
                     _VendorOrderNumber = value;
  	    }
		}
    /// <summary>
    /// Order Date
    /// </summary>
    protected SmartDate _OrderDate;
    /// <summary>
    /// Order Date
    /// </summary>
    public virtual SmartDate OrderDate
    {
		get
		{
                    return _OrderDate;
	    }
	    set
	    {
                     _OrderDate = value;
  	    }
		}

		/// <summary>
		/// Same pattern as StrLastModDttm: the OrderDate field is formatted at each read through
		/// StringUtil.GetFormattedDate.
		/// </summary>
		public virtual string StrOrderDate
		{
			get
			{
                return StringUtil.GetFormattedDate(_OrderDate);
			}
		}
    /// <summary>
    /// Vendor
    /// </summary>
    protected int _VendorId = 0;
    /// <summary>
    /// Vendor
    /// </summary>
    public virtual int VendorId
    {
			get
			{
          return _VendorId;
	    }
	    set
	    {
                     _VendorId = value;
  	    }
		}
    /// <summary>
    /// Payment Terms
    /// </summary>
    protected int? _PaymentTermsId = null;
    /// <summary>
    /// Payment Terms
    /// </summary>
    protected virtual int? PaymentTermsId
    {
			// Every nullable member of this class (ids, rates, optional dates and optional
			// amounts) is declared protected. Outside code sees the optional dates and amounts
			// only through their Str counterparts, and does not see the ids and rates at all.
			get
			{
          return _PaymentTermsId;
	    }
	    set
	    {
                     _PaymentTermsId = value;
  	    }
		}
    /// <summary>
    /// Carrier
    /// </summary>
    protected string _Carrier = string.Empty;
    /// <summary>
    /// Carrier
    /// </summary>
    public virtual string Carrier
    {
			get
			{
          return _Carrier;
	    }
	    set
	    {
                     _Carrier = value;
  	    }
		}
    /// <summary>
    /// Contact Name
    /// </summary>
    protected string _ContactName = string.Empty;
    /// <summary>
    /// Contact Name
    /// </summary>
    public virtual string ContactName
    {
			get
			{
          return _ContactName;
	    }
	    set
	    {
                     _ContactName = value;
  	    }
		}
    /// <summary>
    /// Phone
    /// </summary>
    protected string _Phone = string.Empty;
    /// <summary>
    /// Phone
    /// </summary>
    public virtual string Phone
    {
			get
			{
          return _Phone;
	    }
	    set
	    {
                     _Phone = value;
  	    }
		}
    /// <summary>
    /// Vendor Address 1
    /// </summary>
    protected string _VendorAddress1 = string.Empty;
    /// <summary>
    /// Vendor Address 1
    /// </summary>
    public virtual string VendorAddress1
    {
			get
			{
          return _VendorAddress1;
	    }
	    set
	    {
                     _VendorAddress1 = value;
  	    }
		}
    /// <summary>
    /// Vendor Address 2
    /// </summary>
    protected string _VendorAddress2 = string.Empty;
    /// <summary>
    /// Vendor Address 2
    /// </summary>
    public virtual string VendorAddress2
    {
			get
			{
          return _VendorAddress2;
	    }
	    set
	    {
                     _VendorAddress2 = value;
  	    }
		}
    /// <summary>
    /// Vendor City
    /// </summary>
    protected string _VendorCity = string.Empty;
    /// <summary>
    /// Vendor City
    /// </summary>
    public virtual string VendorCity
    {
			get
			{
          return _VendorCity;
	    }
	    set
	    {
                     _VendorCity = value;
  	    }
		}
    /// <summary>
    /// Vendor State
    /// </summary>
    protected string _VendorState = string.Empty;
    /// <summary>
    /// Vendor State
    /// </summary>
    public virtual string VendorState
    {
			get
			{
          return _VendorState;
	    }
	    set
	    {
                     _VendorState = value;
  	    }
		}
    /// <summary>
    /// Vendor Country
    /// </summary>
    protected string _VendorCountry = string.Empty;
    /// <summary>
    /// Vendor Country
    /// </summary>
    public virtual string VendorCountry
    {
			get
			{
          return _VendorCountry;
	    }
	    set
	    {
                     _VendorCountry = value;
  	    }
		}
    /// <summary>
    /// Vendor Postal Code
    /// </summary>
    protected string _VendorPostalCode = string.Empty;
    /// <summary>
    /// Vendor Postal Code
    /// </summary>
    public virtual string VendorPostalCode
    {
			get
			{
          return _VendorPostalCode;
	    }
	    set
	    {
                     _VendorPostalCode = value;
  	    }
		}
    /// <summary>
    /// Vendor Address
    /// </summary>
    protected string _VendorAddressRemarks = string.Empty;
    /// <summary>
    /// Vendor Address
    /// </summary>
    public virtual string VendorAddressRemarks
    {
			get
			{
          return _VendorAddressRemarks;
	    }
	    set
	    {
                     _VendorAddressRemarks = value;
  	    }
		}
    /// <summary>
    /// Vendor Address
    /// </summary>
    protected int? _VendorAddressType = null;
    /// <summary>
    /// Vendor Address
    /// </summary>
    protected virtual int? VendorAddressType
    {
			// Protected and nullable like PaymentTermsId. It is copied from the order but not used
			// by any member of this class.
			get
			{
          return _VendorAddressType;
	    }
	    set
	    {
                     _VendorAddressType = value;
  	    }
		}
    /// <summary>
    /// Ship To Address 1
    /// </summary>
    protected string _ShipToAddress1 = string.Empty;
    /// <summary>
    /// Ship To Address 1
    /// </summary>
    public virtual string ShipToAddress1
    {
			get
			{
          return _ShipToAddress1;
	    }
	    set
	    {
                     _ShipToAddress1 = value;
  	    }
		}
    /// <summary>
    /// Ship To Address 2
    /// </summary>
    protected string _ShipToAddress2 = string.Empty;
    /// <summary>
    /// Ship To Address 2
    /// </summary>
    public virtual string ShipToAddress2
    {
			get
			{
          return _ShipToAddress2;
	    }
	    set
	    {
                     _ShipToAddress2 = value;
  	    }
		}
    /// <summary>
    /// Ship To City
    /// </summary>
    protected string _ShipToCity = string.Empty;
    /// <summary>
    /// Ship To City
    /// </summary>
    public virtual string ShipToCity
    {
			get
			{
          return _ShipToCity;
	    }
	    set
	    {
                     _ShipToCity = value;
  	    }
		}
    /// <summary>
    /// Ship To State
    /// </summary>
    protected string _ShipToState = string.Empty;
    /// <summary>
    /// Ship To State
    /// </summary>
    public virtual string ShipToState
    {
			get
			{
          return _ShipToState;
	    }
	    set
	    {
                     _ShipToState = value;
  	    }
		}
    /// <summary>
    /// Ship To Country
    /// </summary>
    protected string _ShipToCountry = string.Empty;
    /// <summary>
    /// Ship To Country
    /// </summary>
    public virtual string ShipToCountry
    {
			get
			{
          return _ShipToCountry;
	    }
	    set
	    {
                     _ShipToCountry = value;
  	    }
		}
    /// <summary>
    /// Ship To Postal Code
    /// </summary>
    protected string _ShipToPostalCode = string.Empty;
    /// <summary>
    /// Ship To Postal Code
    /// </summary>
    public virtual string ShipToPostalCode
    {
			get
			{
          return _ShipToPostalCode;
	    }
	    set
	    {
                     _ShipToPostalCode = value;
  	    }
		}
    /// <summary>
    /// Ship To
    /// </summary>
    protected string _ShipToAddressRemarks = string.Empty;
    /// <summary>
    /// Ship To
    /// </summary>
    public virtual string ShipToAddressRemarks
    {
			get
			{
          return _ShipToAddressRemarks;
	    }
	    set
	    {
                     _ShipToAddressRemarks = value;
  	    }
		}
    /// <summary>
    /// Ship To
    /// </summary>
    protected int? _ShipToAddressType = null;
    /// <summary>
    /// Ship To
    /// </summary>
    protected virtual int? ShipToAddressType
    {
			get
			{
          return _ShipToAddressType;
	    }
	    set
	    {
                     _ShipToAddressType = value;
  	    }
		}
    /// <summary>
    /// Request Ship Date
    /// </summary>
    protected SmartDate? _RequestShipDate = null;
    /// <summary>
    /// Request Ship Date
    /// </summary>
    protected virtual SmartDate? RequestShipDate
    {
			// The requested ship date is optional. Callers outside the class hierarchy read it
			// only as text through StrRequestShipDate.
			get
			{
          return _RequestShipDate;
	    }
	    set
	    {
                     _RequestShipDate = value;
  	    }
		}

        /// <summary>
        /// Passes the nullable SmartDate directly, so the handling of a missing date is whatever
        /// the matching GetFormattedDate overload does.
        /// </summary>
        public virtual string StrRequestShipDate
        {
            get
            {
                return StringUtil.GetFormattedDate(_RequestShipDate);
            }
        }
    /// <summary>
    /// Tax Code
    /// </summary>
    protected int _OrderTaxCodeId = 0;
    /// <summary>
    /// Tax Code
    /// </summary>
    public virtual int OrderTaxCodeId
    {
			get
			{
          return _OrderTaxCodeId;
	    }
	    set
	    {
                     _OrderTaxCodeId = value;
  	    }
		}
    /// <summary>
    /// Order
    /// </summary>
    protected string _OrderRemarks = string.Empty;
    /// <summary>
    /// Order
    /// </summary>
    public virtual string OrderRemarks
    {
			get
			{
          return _OrderRemarks;
	    }
	    set
	    {
                     _OrderRemarks = value;
  	    }
		}
    /// <summary>
    /// Order SubTotal
    /// </summary>
    protected decimal _OrderSubTotal = 0;
    /// <summary>
    /// Order SubTotal
    /// </summary>
    public virtual decimal OrderSubTotal
    {
			get
			{
          return _OrderSubTotal;
	    }
	    set
	    {
                     _OrderSubTotal = value;
  	    }
		}

        /// <summary>
        /// Every money string in this class is built the same way. GetDefaultForeignCurrencyId() is
        /// called at each read and its result, together with the amount, goes to
        /// StringUtil.GetCurrencyFigureShowForeign. A subclass can change the currency of every
        /// figure at once by overriding that one method.
        /// </summary>
        public virtual string StrOrderSubTotal
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._OrderSubTotal);
            }
        }

        /// <summary>
        /// Base behaviour returns null for every instance, and that null is what each currency
        /// string passes to the formatter. It is protected virtual so a derived print class can
        /// supply a currency id, for example one taken from the copied order.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }

    /// <summary>
    /// Order Tax 1
    /// </summary>
    protected decimal _OrderTax1 = 0;
    /// <summary>
    /// Order Tax 1
    /// </summary>
    public virtual decimal OrderTax1
    {
			get
			{
          return _OrderTax1;
	    }
	    set
	    {
                     _OrderTax1 = value;
  	    }
		}

        /// <summary>
        /// Same formatting path as StrOrderSubTotal, applied to the first tax amount.
        /// </summary>
        public virtual string StrOrderTax1
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._OrderTax1);
            }
        }
    /// <summary>
    /// Order Tax 2
    /// </summary>
    protected decimal _OrderTax2 = 0;
    /// <summary>
    /// Order Tax 2
    /// </summary>
    public virtual decimal OrderTax2
    {
			get
			{
          return _OrderTax2;
	    }
	    set
	    {
                     _OrderTax2 = value;
  	    }
		}

        public virtual string StrOrderTax2
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._OrderTax2);
            }
        }
    /// <summary>
    /// Order Extra
    /// </summary>
    protected decimal? _OrderExtra = null;
    /// <summary>
    /// Order Extra
    /// </summary>
    protected virtual decimal? OrderExtra
    {
			get
			{
          return _OrderExtra;
	    }
	    set
	    {
                     _OrderExtra = value;
  	    }
		}

        /// <summary>
        /// _OrderExtra is a decimal?, so the nullable value goes straight to the formatter. How an
        /// absent extra charge is shown depends on that overload, not on this class.
        /// </summary>
        public virtual string StrOrderExtra
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderExtra);
            }
        }
    /// <summary>
    /// Order Total
    /// </summary>
    protected decimal _OrderTotal = 0;
    /// <summary>
    /// Order Total
    /// </summary>
    public virtual decimal OrderTotal
    {
			get
			{
          return _OrderTotal;
	    }
	    set
	    {
                     _OrderTotal = value;
  	    }
		}

        /// <summary>
        /// Formats the stored total exactly as copied. This class does not add SubTotal, Tax1, Tax2
        /// and Extra together, so with a subtotal of 100, taxes of 5 and 2 and a stored total of
        /// 107, the string shows the stored 107 even if the parts were later changed.
        /// </summary>
        public virtual string StrOrderTotal
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._OrderTotal);
            }
        }
    /// <summary>
    /// Tax 1 Rate
    /// </summary>
    protected decimal? _Tax1Rate = null;
    /// <summary>
    /// Tax 1 Rate
    /// </summary>
    protected virtual decimal? Tax1Rate
    {
			// The tax rates are protected and have no formatted string counterpart. Reports can
			// show the tax names and amounts, but not the rates, unless a subclass exposes them.
			get
			{
          return _Tax1Rate;
	    }
	    set
	    {
                     _Tax1Rate = value;
  	    }
		}
    /// <summary>
    /// Tax 2 Rate
    /// </summary>
    protected decimal? _Tax2Rate = null;
    /// <summary>
    /// Tax 2 Rate
    /// </summary>
    protected virtual decimal? Tax2Rate
    {
			get
			{
          return _Tax2Rate;
	    }
	    set
	    {
                     _Tax2Rate = value;
  	    }
		}
    /// <summary>
    /// Calculate Tax 2 On Tax 1
    /// </summary>
    protected bool _CalculateTax2OnTax1 = false;
    /// <summary>
    /// Calculate Tax 2 On Tax 1
    /// </summary>
    public virtual bool CalculateTax2OnTax1
    {
			// Only carried for display. No tax is calculated anywhere in this class, whatever this
			// flag says.
			get
			{
          return _CalculateTax2OnTax1;
	    }
	    set
	    {
                     _CalculateTax2OnTax1 = value;
  	    }
		}
    /// <summary>
    /// Tax 1 Name
    /// </summary>
    protected string _Tax1Name = string.Empty;
    /// <summary>
    /// Tax 1 Name
    /// </summary>
    public virtual string Tax1Name
    {
			get
			{
          return _Tax1Name;
	    }
	    set
	    {
                     _Tax1Name = value;
  	    }
		}
    /// <summary>
    /// Tax 2 Name
    /// </summary>
    protected string _Tax2Name = string.Empty;
    /// <summary>
    /// Tax 2 Name
    /// </summary>
    public virtual string Tax2Name
    {
			get
			{
          return _Tax2Name;
	    }
	    set
	    {
                     _Tax2Name = value;
  	    }
		}
    /// <summary>
    /// Receive Remarks
    /// </summary>
    protected string _ReceiveRemarks = string.Empty;
    /// <summary>
    /// Receive Remarks
    /// </summary>
    public virtual string ReceiveRemarks
    {
			get
			{
          return _ReceiveRemarks;
	    }
	    set
	    {
                     _ReceiveRemarks = value;
  	    }
		}
    /// <summary>
    /// Payment Method
    /// </summary>
    protected string _PaymentMethod = string.Empty;
    /// <summary>
    /// Payment Method
    /// </summary>
    public virtual string PaymentMethod
    {
			get
			{
          return _PaymentMethod;
	    }
	    set
	    {
                     _PaymentMethod = value;
  	    }
		}
    /// <summary>
    /// Calculate Due Date
    /// </summary>
    protected bool _CalculatedDueDate = false;
    /// <summary>
    /// Calculate Due Date
    /// </summary>
    public virtual bool CalculatedDueDate
    {
			// A flag copied from the order, independent of DueDate. Setting it here does not
			// compute or change any date.
			get
			{
          return _CalculatedDueDate;
	    }
	    set
	    {
                     _CalculatedDueDate = value;
  	    }
		}
    /// <summary>
    /// Due Date
    /// </summary>
    protected SmartDate? _DueDate = null;
    /// <summary>
    /// Due Date
    /// </summary>
    protected virtual SmartDate? DueDate
    {
			get
			{
          return _DueDate;
	    }
	    set
	    {
                     _DueDate = value;
  	    }
		}

        /// <summary>
        /// Optional due date, formatted through the nullable GetFormattedDate overload at each
        /// read.
        /// </summary>
        public virtual string StrDueDate
        {
            get
            {
                return StringUtil.GetFormattedDate(_DueDate); 
            }
        }
    /// <summary>
    /// Date Paid
    /// </summary>
    protected SmartDate? _DatePaid = null;
    /// <summary>
    /// Date Paid
    /// </summary>
    protected virtual SmartDate? DatePaid
    {
			get
			{
          return _DatePaid;
	    }
	    set
	    {
                     _DatePaid = value;
  	    }
		}

        /// <summary>
        /// Optional paid date, formatted the same way as StrDueDate.
        /// </summary>
        public virtual string StrDatePaid
        {
            get
            {
                return StringUtil.GetFormattedDate(_DatePaid); 
            }
        }
    /// <summary>
    /// Amount Paid
    /// </summary>
    protected decimal _AmountPaid = 0;
    /// <summary>
    /// Amount Paid
    /// </summary>
    public virtual decimal AmountPaid
    {
			get
			{
          return _AmountPaid;
	    }
	    set
	    {
                     _AmountPaid = value;
  	    }
		}

        public virtual string StrAmountPaid
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._AmountPaid);
            }
        }
    /// <summary>
    /// Payment Balance
    /// </summary>
    protected decimal _PaymentBalance = 0;
    /// <summary>
    /// Payment Balance
    /// </summary>
    public virtual decimal PaymentBalance
    {
			// Taken as stored from the order, not derived here from OrderTotal minus AmountPaid.
			// Editing AmountPaid on this snapshot leaves PaymentBalance unchanged.
			get
			{
          return _PaymentBalance;
	    }
	    set
	    {
                     _PaymentBalance = value;
  	    }
		}

        public virtual string StrPaymentBalance
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._PaymentBalance);
            }
        }
    /// <summary>
    /// Payment Remarks
    /// </summary>
    protected string _PaymentRemarks = string.Empty;
    /// <summary>
    /// Payment Remarks
    /// </summary>
    public virtual string PaymentRemarks
    {
			get
			{
          return _PaymentRemarks;
	    }
	    set
	    {
                     _PaymentRemarks = value;
  	    }
		}
    /// <summary>
    /// Return Remarks
    /// </summary>
    protected string _ReturnRemarks = string.Empty;
    /// <summary>
    /// Return Remarks
    /// </summary>
    public virtual string ReturnRemarks
    {
			get
			{
          return _ReturnRemarks;
	    }
	    set
	    {
                     _ReturnRemarks = value;
  	    }
		}
    /// <summary>
    /// Return Date
    /// </summary>
    protected SmartDate? _ReturnDate = null;
    /// <summary>
    /// Return Date
    /// </summary>
    protected virtual SmartDate? ReturnDate
    {
			get
			{
          return _ReturnDate;
	    }
	    set
	    {
                     _ReturnDate = value;
  	    }
		}

        public virtual string StrReturnDate
        {
            get
            {
                // Optional return date, formatted through the nullable date overload.
                return StringUtil.GetFormattedDate(_ReturnDate); 
            }
        }
    /// <summary>
    /// Return SubTotal
    /// </summary>
    protected decimal _ReturnSubTotal = 0;
    /// <summary>
    /// Return SubTotal
    /// </summary>
    public virtual decimal ReturnSubTotal
    {
			get
			{
          return _ReturnSubTotal;
	    }
	    set
	    {
                     _ReturnSubTotal = value;
  	    }
		}

        /// <summary>
        /// The return block mirrors the order block: subtotal, two taxes, an optional extra and a
        /// total. Each one is formatted independently through the shared currency path.
        /// </summary>
        public virtual string StrReturnSubTotal
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnSubTotal);
            }
        }
    /// <summary>
    /// Tax 1
    /// </summary>
    protected decimal _ReturnTax1 = 0;
    /// <summary>
    /// Tax 1
    /// </summary>
    public virtual decimal ReturnTax1
    {
			get
			{
          return _ReturnTax1;
	    }
	    set
	    {
                     _ReturnTax1 = value;
  	    }
		}

        public virtual string StrReturnTax1
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnTax1);
            }
        }
    /// <summary>
    /// Tax 2
    /// </summary>
    protected decimal _ReturnTax2 = 0;
    /// <summary>
    /// Tax 2
    /// </summary>
    public virtual decimal ReturnTax2
    {
			get
			{
          return _ReturnTax2;
	    }
	    set
	    {
                     _ReturnTax2 = value;
  	    }
		}

        public virtual string StrReturnTax2
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnTax2);
            }
        }
    /// <summary>
    /// Extra
    /// </summary>
    protected decimal? _ReturnExtra = null;
    /// <summary>
    /// Extra
    /// </summary>
    protected virtual decimal? ReturnExtra
    {
			get
			{
          return _ReturnExtra;
	    }
	    set
	    {
                     _ReturnExtra = value;
  	    }
		}

        public virtual string StrReturnExtra
        {
            get
            {
                // Like StrOrderExtra, the nullable return extra is passed to the formatter without
                // a default.
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnExtra);
            }
        }
    /// <summary>
    /// Return Total
    /// </summary>
    protected decimal _ReturnTotal = 0;
    /// <summary>
    /// Return Total
    /// </summary>
    public virtual decimal ReturnTotal
    {
			get
			{
          return _ReturnTotal;
	    }
	    set
	    {
                     _ReturnTotal = value;
  	    }
		}

        /// <summary>
        /// Like StrOrderTotal, the stored return total is printed as is and is not recomputed from
        /// the return parts.
        /// </summary>
        public virtual string StrReturnTotal
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnTotal);
            }
        }
    /// <summary>
    /// Stocking Fee
    /// </summary>
    protected decimal _ReturnFee = 0;
    /// <summary>
    /// Stocking Fee
    /// </summary>
    public virtual decimal ReturnFee
    {
			get
			{
          return _ReturnFee;
	    }
	    set
	    {
                     _ReturnFee = value;
  	    }
		}

        public virtual string StrReturnFee
        {
            get
            {
                // Fee, refunded and credited amounts are separate stored figures. This class does
                // not check them against each other or against ReturnTotal.
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnFee);
            }
        }
    /// <summary>
    /// Refunded
    /// </summary>
    protected decimal _ReturnRefunded = 0;
    /// <summary>
    /// Refunded
    /// </summary>
    public virtual decimal ReturnRefunded
    {
			get
			{
          return _ReturnRefunded;
	    }
	    set
	    {
                     _ReturnRefunded = value;
  	    }
		}

        public virtual string StrReturnRefunded
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnRefunded);
            }
        }
    /// <summary>
    /// Credited
    /// </summary>
    protected decimal _ReturnCredit = 0;
    /// <summary>
    /// Credited
    /// </summary>
    public virtual decimal ReturnCredit
    {
			get
			{
          return _ReturnCredit;
	    }
	    set
	    {
                     _ReturnCredit = value;
  	    }
		}

        public virtual string StrReturnCredit
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._ReturnCredit);
            }
        }
    /// <summary>
    /// Unstocking Remarks
    /// </summary>
    protected string _UnstockRemarks = string.Empty;
    /// <summary>
    /// Unstocking Remarks
    /// </summary>
    public virtual string UnstockRemarks
    {
			get
			{
          return _UnstockRemarks;
	    }
	    set
	    {
                     _UnstockRemarks = value;
  	    }
		}
    /// <summary>
    /// Custom 1
    /// </summary>
    protected string _Custom1 = string.Empty;
    /// <summary>
    /// Custom 1
    /// </summary>
    public virtual string Custom1
    {
			// The value is shown only when CustomFields.Instance.PurchaseOrderCustom1Print is
			// true, otherwise the getter returns an empty string. The check runs on every read, so
			// turning the setting on or off changes what an existing snapshot prints.
			get
			{
                if(!CustomFields.Instance.PurchaseOrderCustom1Print)
                    return string.Empty;
                else
                    return _Custom1;
	    }
	    // Stores the value whatever the print setting is. CopyFromPurchaseOrder likewise writes
	    // _Custom1 directly, so the raw value is kept even while it is hidden.
	    set
	    {
                     _Custom1 = value;
  	    }
		}
        
        /// <summary>
        /// The label follows the same switch as Custom1: empty when printing is disabled, otherwise
        /// the configured custom field name. A report that pairs label and value thus shows both or
        /// neither. It is neither virtual nor settable.
        /// </summary>
        public string StrCustom1Label
        {
            get
            {
                if (!CustomFields.Instance.PurchaseOrderCustom1Print)
                    return string.Empty;
                else
                    return CustomFields.Instance.PurchaseOrderCustomName1;
            }
        }
    /// <summary>
    /// Custom 2
    /// </summary>
    protected string _Custom2 = string.Empty;
    /// <summary>
    /// Custom 2
    /// </summary>
    public virtual string Custom2
    {
			// Same gating as Custom1, keyed on PurchaseOrderCustom2Print.
			get
			{   if(!CustomFields.Instance.PurchaseOrderCustom2Print)
                    return string.Empty;
                else
                            return _Custom2;
	    }
	    set
	    {
                     _Custom2 = value;
  	    }
		}
        
        public string StrCustom2Label
        {
            get
            {
                // Label gated by the same Custom2 print flag, returning PurchaseOrderCustomName2
                // when it is enabled.
                if (!CustomFields.Instance.PurchaseOrderCustom2Print)
                    return string.Empty;
                else
                    return CustomFields.Instance.PurchaseOrderCustomName2;
            }
        }
    /// <summary>
    /// Custom 3
    /// </summary>
    protected string _Custom3 = string.Empty;
    /// <summary>
    /// Custom 3
    /// </summary>
    public virtual string Custom3
    {
			get
			{
                // Same gating as Custom1, keyed on PurchaseOrderCustom3Print.
                if (!CustomFields.Instance.PurchaseOrderCustom3Print)
                    return string.Empty;
                else
                    return _Custom3;
	    }
	    set
	    {
                     _Custom3 = value;
  	    }
		}
        
        public string StrCustom3Label
        {
            get
            {
                if (!CustomFields.Instance.PurchaseOrderCustom3Print)
                    return string.Empty;
                else
                    return CustomFields.Instance.PurchaseOrderCustomName3;
            }
        }
    /// <summary>
    /// Custom 4
    /// </summary>
    protected string _Custom4 = string.Empty;
    /// <summary>
    /// Custom 4
    /// </summary>
    public virtual string Custom4
    {
			get
			{
                // Same gating as Custom1, keyed on PurchaseOrderCustom4Print.
                if (!CustomFields.Instance.PurchaseOrderCustom4Print)
                    return string.Empty;
                else
                    return _Custom4;
	    }
	    set
	    {
                     _Custom4 = value;
  	    }
		}
        
        public string StrCustom4Label
        {
            get
            {
                if (!CustomFields.Instance.PurchaseOrderCustom4Print)
                    return string.Empty;
                else
                    return CustomFields.Instance.PurchaseOrderCustomName4;
            }
        }
    /// <summary>
    /// Custom 5
    /// </summary>
    protected string _Custom5 = string.Empty;
    /// <summary>
    /// Custom 5
    /// </summary>
    public virtual string Custom5
    {
			get
			{
                // Same gating as Custom1, keyed on PurchaseOrderCustom5Print.
                if (!CustomFields.Instance.PurchaseOrderCustom5Print)
                    return string.Empty;
                else
                    return _Custom5;
	    }
	    set
	    {
                     _Custom5 = value;
  	    }
		}
        
        public string StrCustom5Label
        {
            get
            {
                // Label for the fifth custom field, empty unless PurchaseOrderCustom5Print is set.
                if (!CustomFields.Instance.PurchaseOrderCustom5Print)
                    return string.Empty;
                else
                    return CustomFields.Instance.PurchaseOrderCustomName5;
            }
        }
    /// <summary>
    /// Shipping Tax
    /// </summary>
    protected bool _TaxOnShipping = false;
    /// <summary>
    /// Shipping Tax
    /// </summary>
    public virtual bool TaxOnShipping
    {
			get
			{
          return _TaxOnShipping;
	    }
	    set
	    {
                     _TaxOnShipping = value;
  	    }
		}
    /// <summary>
    /// Ancillary Fees
    /// </summary>
    protected decimal? _AncillaryExpenses = null;
    /// <summary>
    /// Ancillary Fees
    /// </summary>
    protected virtual decimal? AncillaryExpenses
    {
			get
			{
          return _AncillaryExpenses;
	    }
	    set
	    {
                     _AncillaryExpenses = value;
  	    }
		}

        /// <summary>
        /// Formats the optional ancillary amount through the shared currency path.
        /// AncillaryIsPercent is exposed separately, so a report can decide how to present this
        /// figure.
        /// </summary>
        public virtual string StrAncillaryExpenses
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _AncillaryExpenses);
            }
        }
    /// <summary>
    /// Is a Percent?
    /// </summary>
    protected bool _AncillaryIsPercent = false;
    /// <summary>
    /// Is a Percent?
    /// </summary>
    public virtual bool AncillaryIsPercent
    {
			get
			{
          return _AncillaryIsPercent;
	    }
	    set
	    {
                     _AncillaryIsPercent = value;
  	    }
		}
    /// <summary>
    /// Location
    /// </summary>
    protected int? _LocationId = null;
    /// <summary>
    /// Location
    /// </summary>
    protected virtual int? LocationId
    {
			// Protected and nullable; copied from the order and not used by any member shown here.
			get
			{
          return _LocationId;
	    }
	    set
	    {
                     _LocationId = value;
  	    }
		}
    /// <summary>
    /// Payment Subtotal
    /// </summary>
    protected decimal _PaymentSubtotal = 0;
    /// <summary>
    /// Payment Subtotal
    /// </summary>
    public virtual decimal PaymentSubtotal
    {
			get
			{
          return _PaymentSubtotal;
	    }
	    set
	    {
                     _PaymentSubtotal = value;
  	    }
		}

        public virtual string StrPaymentSubtotal
        {
            get
            {
                // The payment block repeats the order and return pattern, with a subtotal, two
                // taxes, an optional extra and a total. Each is formatted on read through
                // GetDefaultForeignCurrencyId and StringUtil.
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._PaymentSubtotal);
            }
        }
    /// <summary>
    /// Payment Tax1
    /// </summary>
    protected decimal _PaymentTax1 = 0;
    /// <summary>
    /// Payment Tax1
    /// </summary>
    public virtual decimal PaymentTax1
    {
			get
			{
          return _PaymentTax1;
	    }
	    set
	    {
                     _PaymentTax1 = value;
  	    }
		}

        public virtual string StrPaymentTax1
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._PaymentTax1);
            }
        }
    /// <summary>
    /// Payment Tax2
    /// </summary>
    protected decimal _PaymentTax2 = 0;
    /// <summary>
    /// Payment Tax2
    /// </summary>
    public virtual decimal PaymentTax2
    {
			get
			{
          return _PaymentTax2;
	    }
	    set
	    {
                     _PaymentTax2 = value;
  	    }
		}

        public virtual string StrPaymentTax2
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._PaymentTax2);
            }
        }
    /// <summary>
    /// Payment Extra
    /// </summary>
    protected decimal? _PaymentExtra = null;
    /// <summary>
    /// Payment Extra
    /// </summary>
    protected virtual decimal? PaymentExtra
    {
			get
			{
          return _PaymentExtra;
	    }
	    set
	    {
                     _PaymentExtra = value;
  	    }
		}

        public virtual string StrPaymentExtra
        {
            get
            {
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _PaymentExtra);
            }
        }
    /// <summary>
    /// Payment Total
    /// </summary>
    protected decimal _PaymentTotal = 0;
    /// <summary>
    /// Payment Total
    /// </summary>
    public virtual decimal PaymentTotal
    {
			get
			{
          return _PaymentTotal;
	    }
	    set
	    {
                     _PaymentTotal = value;
  	    }
		}

        public virtual string StrPaymentTotal
        {
            get
            {
                // The stored payment total is printed as copied and is not derived from the
                // payment parts.
                return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), this._PaymentTotal);
            }
        }
    /// <summary>
    /// Auto Invoice
    /// </summary>
    protected bool _AutoInvoice = false;
    /// <summary>
    /// Auto Invoice
    /// </summary>
    public virtual bool AutoInvoice
    {
			get
			{
          return _AutoInvoice;
	    }
	    set
	    {
                     _AutoInvoice = value;
  	    }
		}
    /// <summary>
    /// Is a primary item in a fulfillment workflow
    /// </summary>
    protected bool _IsFullWorkflow = false;
    /// <summary>
    /// Is a primary item in a fulfillment workflow
    /// </summary>
    public virtual bool IsFullWorkflow
    {
			get
			{
          return _IsFullWorkflow;
	    }
	    set
	    {
                     _IsFullWorkflow = value;
  	    }
		}
    /// <summary>
    /// Show Shipping
    /// </summary>
    protected bool _ShowShipping = true;
    /// <summary>
    /// Show Shipping
    /// </summary>
    public virtual bool ShowShipping
    {
			// Unlike the other flags, which start false, this one defaults to true. An instance
			// built with the parameterless constructor therefore shows shipping until a copy
			// overwrites it.
			get
			{
          return _ShowShipping;
	    }
	    set
	    {
                     _ShowShipping = value;
  	    }
		}
    /// <summary>
    /// Ship To Company Name
    /// </summary>
    protected string _ShipToCompanyName = string.Empty;
    /// <summary>
    /// Ship To Company Name
    /// </summary>
    public virtual string ShipToCompanyName
    {
			get
			{
          return _ShipToCompanyName;
	    }
	    set
	    {
                     _ShipToCompanyName = value;
  	    }
		}
    /// <summary>
    /// Currency
    /// </summary>
    protected int _CurrencyId = 0;
    /// <summary>
    /// Currency
    /// </summary>
    public virtual int CurrencyId
    {
			// Copied from the order but not consulted by the currency strings. Those use
			// GetDefaultForeignCurrencyId, which returns null unless overridden.
			get
			{
          return _CurrencyId;
	    }
	    set
	    {
                     _CurrencyId = value;
  	    }
		}
    /// <summary>
    /// Exchange Rate
    /// </summary>
    protected decimal _ExchangeRate = 0;
    /// <summary>
    /// Exchange Rate
    /// </summary>
    public virtual decimal ExchangeRate
    {
			get
			{
          // Defaults to 0 and takes the order's rate on copy. No amount in this class is
          // multiplied or converted by it.
          return _ExchangeRate;
	    }
	    set
	    {
                     _ExchangeRate = value;
  	    }
		}

        /// <summary>
        /// Each child list field is protected, so a derived class could replace it. The public
        /// getter has no setter and exposes whatever instance the constructor created.
        /// </summary>
        protected PrintPurchaseOrderLineList _PrintPurchaseOrderLineList;
        public PrintPurchaseOrderLineList PrintPurchaseOrderLineList
        {
            // Returns the order line list. It is empty until CopyFromPurchaseOrder has run its
            // CopyFrom.
            get { return _PrintPurchaseOrderLineList; }
        }

        protected PrintPurchaseOrderReceiveLineList _PrintPurchaseOrderReceiveLineList;
        public PrintPurchaseOrderReceiveLineList PrintPurchaseOrderReceiveLineList
        {
            // Returns the receive line list, filled by CopyFromPurchaseOrder like the order lines.
            get { return _PrintPurchaseOrderReceiveLineList; }
        }

        protected PrintPurchaseOrderPaymentLineList _PrintPurchaseOrderPaymentLineList;
        public PrintPurchaseOrderPaymentLineList PrintPurchaseOrderPaymentLineList
        {
            // Returns the payment line list, filled by CopyFromPurchaseOrder.
            get { return _PrintPurchaseOrderPaymentLineList; }
        }

        protected PrintPurchaseOrderReturnLineList _PrintPurchaseOrderReturnLineList;
        public PrintPurchaseOrderReturnLineList PrintPurchaseOrderReturnLineList
        {
            // Returns the return line list, filled by CopyFromPurchaseOrder.
            get { return _PrintPurchaseOrderReturnLineList; }
        }

        protected PrintPurchaseOrderUnstockLineList _PrintPurchaseOrderUnstockLineList;
        public PrintPurchaseOrderUnstockLineList PrintPurchaseOrderUnstockLineList
        {
            // Returns the unstock line list, filled by CopyFromPurchaseOrder.
            get { return _PrintPurchaseOrderUnstockLineList; }
        }
		#endregion


        /// <summary>
        /// Creates all five child lists first and then copies the order. That order is required,
        /// because CopyFromPurchaseOrder calls CopyFrom on every list and would throw a
        /// NullReferenceException if any list were still null. CopyFromPurchaseOrder is virtual, so
        /// a derived override runs here before the derived constructor's own body.
        /// </summary>
        public GenPrintPurchaseOrder(PurchaseOrder o)
        {
            // The cast to PrintPurchaseOrder succeeds only when the running object is a
            // PrintPurchaseOrder or derives from it. Constructing some other subclass of this type
            // throws an InvalidCastException here.
            _PrintPurchaseOrderLineList = new PrintPurchaseOrderLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderReceiveLineList = new PrintPurchaseOrderReceiveLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderPaymentLineList = new PrintPurchaseOrderPaymentLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderReturnLineList = new PrintPurchaseOrderReturnLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderUnstockLineList = new PrintPurchaseOrderUnstockLineList((PrintPurchaseOrder)this);
            // Runs only after the five lists above exist, so every CopyFrom call inside has a
            // target.
            CopyFromPurchaseOrder(o);
        }

        /// <summary>
        /// Builds the same five lists, tied to this object, but copies nothing. The header fields
        /// keep their defaults and the lists stay empty until a caller invokes
        /// CopyFromPurchaseOrder.
        /// </summary>
        public GenPrintPurchaseOrder()
        {
            _PrintPurchaseOrderLineList = new PrintPurchaseOrderLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderReceiveLineList = new PrintPurchaseOrderReceiveLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderPaymentLineList = new PrintPurchaseOrderPaymentLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderReturnLineList = new PrintPurchaseOrderReturnLineList((PrintPurchaseOrder)this);
            _PrintPurchaseOrderUnstockLineList = new PrintPurchaseOrderUnstockLineList((PrintPurchaseOrder)this);
        }

        /// <summary>
        /// Fills the snapshot in three stages: all scalar fields, then each child list from the
        /// same order, then the DoAfterCopyFromPurchaseOrder hook. The lists and the hook can
        /// therefore rely on the header fields already being set. Fields are assigned directly, so
        /// virtual setters and the print gating on the custom fields are bypassed while copying.
        /// </summary>
        public virtual void CopyFromPurchaseOrder(PurchaseOrder o)
        {			
            // This is the first dereference of o, so a null order fails here with a
            // NullReferenceException before any field has changed.
            _PurchaseOrderId = o.PurchaseOrderId;
            _Timestamp = o.Timestamp;
            _LastModUserId = o.LastModUserId;
            _LastModDttm = o.LastModDttm;
            _Version = o.Version;
            _OrderStatus = o.OrderStatus;
            _OrderNumber = o.OrderNumber;
            _VendorOrderNumber = o.VendorOrderNumber;
            _OrderDate = o.OrderDate;
            _VendorId = o.VendorId;
            _PaymentTermsId = o.PaymentTermsId;
            _Carrier = o.Carrier;
            _ContactName = o.ContactName;
            _Phone = o.Phone;
            _VendorAddress1 = o.VendorAddress1;
            _VendorAddress2 = o.VendorAddress2;
            _VendorCity = o.VendorCity;
            _VendorState = o.VendorState;
            _VendorCountry = o.VendorCountry;
            _VendorPostalCode = o.VendorPostalCode;
            _VendorAddressRemarks = o.VendorAddressRemarks;
            _VendorAddressType = o.VendorAddressType;
            _ShipToAddress1 = o.ShipToAddress1;
            _ShipToAddress2 = o.ShipToAddress2;
            _ShipToCity = o.ShipToCity;
            _ShipToState = o.ShipToState;
            _ShipToCountry = o.ShipToCountry;
            _ShipToPostalCode = o.ShipToPostalCode;
            _ShipToAddressRemarks = o.ShipToAddressRemarks;
            _ShipToAddressType = o.ShipToAddressType;
            _RequestShipDate = o.RequestShipDate;
            _OrderTaxCodeId = o.OrderTaxCodeId;
            _OrderRemarks = o.OrderRemarks;
            _OrderSubTotal = o.OrderSubTotal;
            _OrderTax1 = o.OrderTax1;
            _OrderTax2 = o.OrderTax2;
            _OrderExtra = o.OrderExtra;
            _OrderTotal = o.OrderTotal;
            _Tax1Rate = o.Tax1Rate;
            _Tax2Rate = o.Tax2Rate;
            _CalculateTax2OnTax1 = o.CalculateTax2OnTax1;
            _Tax1Name = o.Tax1Name;
            _Tax2Name = o.Tax2Name;
            _ReceiveRemarks = o.ReceiveRemarks;
            _PaymentMethod = o.PaymentMethod;
            _CalculatedDueDate = o.CalculatedDueDate;
            _DueDate = o.DueDate;
            _DatePaid = o.DatePaid;
            _AmountPaid = o.AmountPaid;
            _PaymentBalance = o.PaymentBalance;
            _PaymentRemarks = o.PaymentRemarks;
            _ReturnRemarks = o.ReturnRemarks;
            _ReturnDate = o.ReturnDate;
            _ReturnSubTotal = o.ReturnSubTotal;
            _ReturnTax1 = o.ReturnTax1;
            _ReturnTax2 = o.ReturnTax2;
            _ReturnExtra = o.ReturnExtra;
            _ReturnTotal = o.ReturnTotal;
            _ReturnFee = o.ReturnFee;
            _ReturnRefunded = o.ReturnRefunded;
            _ReturnCredit = o.ReturnCredit;
            _UnstockRemarks = o.UnstockRemarks;
            // The raw custom values are stored even when their print flags are off. The flags are
            // applied only when Custom1 to Custom5 are read.
            _Custom1 = o.Custom1;
            _Custom2 = o.Custom2;
            _Custom3 = o.Custom3;
            _Custom4 = o.Custom4;
            _Custom5 = o.Custom5;
            _TaxOnShipping = o.TaxOnShipping;
            _AncillaryExpenses = o.AncillaryExpenses;
            _AncillaryIsPercent = o.AncillaryIsPercent;
            _LocationId = o.LocationId;
            _PaymentSubtotal = o.PaymentSubtotal;
            _PaymentTax1 = o.PaymentTax1;
            _PaymentTax2 = o.PaymentTax2;
            _PaymentExtra = o.PaymentExtra;
            _PaymentTotal = o.PaymentTotal;
            _AutoInvoice = o.AutoInvoice;
            _IsFullWorkflow = o.IsFullWorkflow;
            _ShowShipping = o.ShowShipping;
            _ShipToCompanyName = o.ShipToCompanyName;
            _CurrencyId = o.CurrencyId;
            _ExchangeRate = o.ExchangeRate;

            // The lists are filled only after every header field has been set, and in a fixed
            // order: order lines, receives, payments, returns, unstocks. Each list gets the full
            // source order and picks out its own rows.
            _PrintPurchaseOrderLineList.CopyFrom(o);
            _PrintPurchaseOrderReceiveLineList.CopyFrom(o);
            _PrintPurchaseOrderPaymentLineList.CopyFrom(o);
            _PrintPurchaseOrderReturnLineList.CopyFrom(o);
            _PrintPurchaseOrderUnstockLineList.CopyFrom(o);
            // Runs last, once the header fields and all five lists have been copied, so an
            // override sees the complete snapshot together with the source order.
            DoAfterCopyFromPurchaseOrder(o);
        }

        /// <summary>
        /// Empty in this class. It is a virtual extension point that derived print classes can
        /// override to add or adjust values after the standard copy.
        /// </summary>
        public virtual void DoAfterCopyFromPurchaseOrder(PurchaseOrder o)
        {
        }
	}
} 
