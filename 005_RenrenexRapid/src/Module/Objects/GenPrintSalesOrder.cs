/*
 * Builds a read-only snapshot of a SalesOrder for printing its order, pick, pack, ship, invoice
 * and return documents. Both constructors first create the six line lists bound to this object.
 * The SalesOrder constructor then calls CopyFromSalesOrder, which copies every header field, has
 * each list copy its lines from the same order, and ends with the DoAfterCopyFromSalesOrder hook.
 * The Str properties turn stored dates and amounts into text on every read, and all amounts are
 * formatted in the currency that GetDefaultForeignCurrencyId returns. The five custom fields and
 * their labels read as blank unless CustomFields enables printing for each one.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Read-only copy of a sales order, used to print its documents.
    /// </summary>
    [Serializable()]
    public class GenPrintSalesOrder : Csla.ReadOnlyBase<PrintSalesOrder>
    {
        #region Business Methods / Properties

        /// <summary>
        /// Stays 0 until CopyFromSalesOrder runs, so an object built with the parameterless
        /// constructor reports 0 here and from GetIdValue.
        /// </summary>
        protected int _SalesOrderId = 0;
        public virtual int SalesOrderId
        {
            get { return _SalesOrderId; }
            set { _SalesOrderId = value; }
        }

        /// <summary>
        /// Gives the Csla base the order id as this object's identity value, so two snapshots of
        /// the same order share one id.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SalesOrderId;
        }

        /// <summary>
        /// Starts as a fresh 8-byte array, but CopyFromSalesOrder replaces the reference with
        /// whatever array o.Timestamp returns, so this initial array is seen only before a copy.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        protected int _LastModUserId = 0;
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }

        protected SmartDate _LastModDttm;
        public virtual SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set { _LastModDttm = value; }
        }

        /// <summary>
        /// Computed on every read from the backing field, not from the virtual LastModDttm
        /// property, so a subclass that overrides LastModDttm does not change this text. The same
        /// holds for every Str property in this class.
        /// </summary>
        public virtual string StrLastModDttm
        {
            get { return StringUtil.GetFormattedDate(_LastModDttm); }
        }

        /// <summary>
        /// Copied as a plain number, and this class never compares or increments it.
        /// </summary>
        protected int _Version = 0;
        public virtual int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Every Str money property passes this value as the currency to format in. It returns
        /// null here; a subclass overrides it to change the currency shown for all amounts.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }

        /// <summary>
        /// Stored as the raw int from the order, and this class neither checks nor translates it.
        /// </summary>
        protected int _OrderStatus;
        public virtual int OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }

        protected string _OrderNumber = string.Empty;
        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }

        protected SmartDate _OrderDate;
        public virtual SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }

        public virtual string StrOrderDate
        {
            get { return StringUtil.GetFormattedDate(_OrderDate); }
        }

        protected int _CustomerId;
        public virtual int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        protected string _PONumber = string.Empty;
        public virtual string PONumber
        {
            get { return _PONumber; }
            set { _PONumber = value; }
        }

        /// <summary>
        /// The contact and address strings are copied as the order holds them, with no trimming or
        /// joining, so a report places each line itself.
        /// </summary>
        protected string _SalesRep = string.Empty;
        public virtual string SalesRep
        {
            get { return _SalesRep; }
            set { _SalesRep = value; }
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
        /// Nullable and protected like the other optional ids and dates here, so subclasses can
        /// read it through the property, while outside code sees only what the public properties
        /// expose.
        /// </summary>
        protected int? _BillingAddressType = null;
        protected virtual int? BillingAddressType
        {
            get { return _BillingAddressType; }
            set { _BillingAddressType = value; }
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

        protected int? _ShippingAddressType = null;
        protected virtual int? ShippingAddressType
        {
            get { return _ShippingAddressType; }
            set { _ShippingAddressType = value; }
        }

        /// <summary>
        /// Printed as stored, whether or not it matches the customer on the order.
        /// </summary>
        protected string _ShipToCompanyName = string.Empty;
        public virtual string ShipToCompanyName
        {
            get { return _ShipToCompanyName; }
            set { _ShipToCompanyName = value; }
        }

        protected int? _PaymentTermsId = null;
        protected virtual int? PaymentTermsId
        {
            get { return _PaymentTermsId; }
            set { _PaymentTermsId = value; }
        }

        protected int? _PricingSchemeId = null;
        protected virtual int? PricingSchemeId
        {
            get { return _PricingSchemeId; }
            set { _PricingSchemeId = value; }
        }

        /// <summary>
        /// Null means the order holds no requested ship date, and StrRequestShipDate passes the
        /// nullable value straight to StringUtil.GetFormattedDate, which decides what null prints
        /// as.
        /// </summary>
        protected SmartDate? _RequestShipDate = null;
        protected virtual SmartDate? RequestShipDate
        {
            get { return _RequestShipDate; }
            set { _RequestShipDate = value; }
        }

        public virtual string StrRequestShipDate
        {
            get { return StringUtil.GetFormattedDate(_RequestShipDate); }
        }

        protected int _OrderTaxCodeId;
        public virtual int OrderTaxCodeId
        {
            get { return _OrderTaxCodeId; }
            set { _OrderTaxCodeId = value; }
        }

        protected string _OrderRemarks = string.Empty;
        public virtual string OrderRemarks
        {
            get { return _OrderRemarks; }
            set { _OrderRemarks = value; }
        }

        /// <summary>
        /// The order amounts are copied from the order, not computed here, so the subtotal, taxes,
        /// extra charge and total print exactly as the order held them.
        /// </summary>
        protected decimal _OrderSubTotal;
        public virtual decimal OrderSubTotal
        {
            get { return _OrderSubTotal; }
            set { _OrderSubTotal = value; }
        }

        public virtual string StrOrderSubTotal
        {
            // The currency argument is evaluated when the text is read, not when the order is
            // copied, so an override of GetDefaultForeignCurrencyId sees the fields as
            // CopyFromSalesOrder left them, including CurrencyId.
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderSubTotal); }
        }

        protected decimal _OrderTax1;
        public virtual decimal OrderTax1
        {
            get { return _OrderTax1; }
            set { _OrderTax1 = value; }
        }

        public virtual string StrOrderTax1
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderTax1); }
        }

        protected decimal _OrderTax2;
        public virtual decimal OrderTax2
        {
            get { return _OrderTax2; }
            set { _OrderTax2 = value; }
        }

        public virtual string StrOrderTax2
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderTax2); }
        }

        /// <summary>
        /// Unlike the subtotal and taxes, the extra charge is nullable, so an order with no extra
        /// charge and one with a zero charge reach the formatter as different values.
        /// </summary>
        protected decimal? _OrderExtra = null;
        protected virtual decimal? OrderExtra
        {
            get { return _OrderExtra; }
            set { _OrderExtra = value; }
        }

        public virtual string StrOrderExtra
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderExtra); }
        }

        protected decimal _OrderTotal;
        public virtual decimal OrderTotal
        {
            get { return _OrderTotal; }
            set { _OrderTotal = value; }
        }

        public virtual string StrOrderTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _OrderTotal); }
        }

        /// <summary>
        /// Both rates are kept only for subclasses, and no Str property in this class prints them.
        /// </summary>
        protected decimal? _Tax1Rate = null;
        protected virtual decimal? Tax1Rate
        {
            get { return _Tax1Rate; }
            set { _Tax1Rate = value; }
        }

        protected decimal? _Tax2Rate = null;
        protected virtual decimal? Tax2Rate
        {
            get { return _Tax2Rate; }
            set { _Tax2Rate = value; }
        }

        /// <summary>
        /// Copied as a flag only, since no tax in this class is recalculated from the rates or from
        /// this flag.
        /// </summary>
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

        /// <summary>
        /// Stored only. The tax amounts above already reflect whatever the order did with this
        /// flag.
        /// </summary>
        protected bool _TaxOnShipping;
        public virtual bool TaxOnShipping
        {
            get { return _TaxOnShipping; }
            set { _TaxOnShipping = value; }
        }

        protected string _PickingRemarks = string.Empty;
        public virtual string PickingRemarks
        {
            get { return _PickingRemarks; }
            set { _PickingRemarks = value; }
        }

        protected string _PackingRemarks = string.Empty;
        public virtual string PackingRemarks
        {
            get { return _PackingRemarks; }
            set { _PackingRemarks = value; }
        }

        protected string _ShippingRemarks = string.Empty;
        public virtual string ShippingRemarks
        {
            get { return _ShippingRemarks; }
            set { _ShippingRemarks = value; }
        }

        /// <summary>
        /// Protected like the other optional dates, with StrInvoicedDate as the public text form.
        /// </summary>
        protected SmartDate? _InvoicedDate = null;
        protected virtual SmartDate? InvoicedDate
        {
            get { return _InvoicedDate; }
            set { _InvoicedDate = value; }
        }

        public virtual string StrInvoicedDate
        {
            get { return StringUtil.GetFormattedDate(_InvoicedDate); }
        }

        protected string _InvoiceRemarks = string.Empty;
        public virtual string InvoiceRemarks
        {
            get { return _InvoiceRemarks; }
            set { _InvoiceRemarks = value; }
        }

        /// <summary>
        /// The invoice amounts use the same currency argument as the order amounts, so both
        /// sections always print in one currency.
        /// </summary>
        protected decimal _InvoiceSubTotal;
        public virtual decimal InvoiceSubTotal
        {
            get { return _InvoiceSubTotal; }
            set { _InvoiceSubTotal = value; }
        }

        public virtual string StrInvoiceSubTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceSubTotal); }
        }

        protected decimal _InvoiceTax1;
        public virtual decimal InvoiceTax1
        {
            get { return _InvoiceTax1; }
            set { _InvoiceTax1 = value; }
        }

        public virtual string StrInvoiceTax1
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceTax1); }
        }

        protected decimal _InvoiceTax2;
        public virtual decimal InvoiceTax2
        {
            get { return _InvoiceTax2; }
            set { _InvoiceTax2 = value; }
        }

        public virtual string StrInvoiceTax2
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceTax2); }
        }

        protected decimal? _InvoiceExtra = null;
        protected virtual decimal? InvoiceExtra
        {
            get { return _InvoiceExtra; }
            set { _InvoiceExtra = value; }
        }

        public virtual string StrInvoiceExtra
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceExtra); }
        }

        protected decimal _InvoiceTotal;
        public virtual decimal InvoiceTotal
        {
            get { return _InvoiceTotal; }
            set { _InvoiceTotal = value; }
        }

        public virtual string StrInvoiceTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceTotal); }
        }

        protected string _PaymentMethod = string.Empty;
        public virtual string PaymentMethod
        {
            get { return _PaymentMethod; }
            set { _PaymentMethod = value; }
        }

        /// <summary>
        /// Stored only. DueDate is copied from the order rather than derived here, whatever this
        /// flag holds.
        /// </summary>
        protected bool _CalculatedDueDate;
        public virtual bool CalculatedDueDate
        {
            get { return _CalculatedDueDate; }
            set { _CalculatedDueDate = value; }
        }

        protected SmartDate? _DueDate = null;
        protected virtual SmartDate? DueDate
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }

        public virtual string StrDueDate
        {
            get { return StringUtil.GetFormattedDate(_DueDate); }
        }

        protected SmartDate? _DatePaid = null;
        protected virtual SmartDate? DatePaid
        {
            get { return _DatePaid; }
            set { _DatePaid = value; }
        }

        public virtual string StrDatePaid
        {
            get { return StringUtil.GetFormattedDate(_DatePaid); }
        }

        protected decimal _AmountPaid;
        public virtual decimal AmountPaid
        {
            get { return _AmountPaid; }
            set { _AmountPaid = value; }
        }

        public virtual string StrAmountPaid
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _AmountPaid); }
        }

        /// <summary>
        /// Copied from the order rather than computed as InvoiceTotal minus AmountPaid, so a report
        /// shows the order's own figure.
        /// </summary>
        protected decimal _InvoiceBalance;
        public virtual decimal InvoiceBalance
        {
            get { return _InvoiceBalance; }
            set { _InvoiceBalance = value; }
        }

        public virtual string StrInvoiceBalance
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _InvoiceBalance); }
        }

        protected string _ReturnRemarks = string.Empty;
        public virtual string ReturnRemarks
        {
            get { return _ReturnRemarks; }
            set { _ReturnRemarks = value; }
        }

        /// <summary>
        /// The return date, like the other nullable dates, passes null through to StringUtil when
        /// the order holds none.
        /// </summary>
        protected SmartDate? _ReturnDate = null;
        protected virtual SmartDate? ReturnDate
        {
            get { return _ReturnDate; }
            set { _ReturnDate = value; }
        }

        public virtual string StrReturnDate
        {
            get { return StringUtil.GetFormattedDate(_ReturnDate); }
        }

        protected decimal _ReturnSubTotal;
        public virtual decimal ReturnSubTotal
        {
            get { return _ReturnSubTotal; }
            set { _ReturnSubTotal = value; }
        }

        public virtual string StrReturnSubTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnSubTotal); }
        }

        protected decimal _ReturnTax1;
        public virtual decimal ReturnTax1
        {
            get { return _ReturnTax1; }
            set { _ReturnTax1 = value; }
        }

        public virtual string StrReturnTax1
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnTax1); }
        }

        protected decimal _ReturnTax2;
        public virtual decimal ReturnTax2
        {
            get { return _ReturnTax2; }
            set { _ReturnTax2 = value; }
        }

        public virtual string StrReturnTax2
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnTax2); }
        }

        protected decimal? _ReturnExtra = null;
        protected virtual decimal? ReturnExtra
        {
            get { return _ReturnExtra; }
            set { _ReturnExtra = value; }
        }

        public virtual string StrReturnExtra
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnExtra); }
        }

        protected decimal _ReturnTotal;
        public virtual decimal ReturnTotal
        {
            get { return _ReturnTotal; }
            set { _ReturnTotal = value; }
        }

        public virtual string StrReturnTotal
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnTotal); }
        }

        /// <summary>
        /// The fee, refund and credit are three separate copied figures, and this class does not
        /// check that they sum to ReturnTotal.
        /// </summary>
        protected decimal _ReturnFee;
        public virtual decimal ReturnFee
        {
            get { return _ReturnFee; }
            set { _ReturnFee = value; }
        }

        public virtual string StrReturnFee
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnFee); }
        }

        protected decimal _ReturnRefunded;
        public virtual decimal ReturnRefunded
        {
            get { return _ReturnRefunded; }
            set { _ReturnRefunded = value; }
        }

        public virtual string StrReturnRefunded
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnRefunded); }
        }

        protected decimal _ReturnCredit;
        public virtual decimal ReturnCredit
        {
            get { return _ReturnCredit; }
            set { _ReturnCredit = value; }
        }

        public virtual string StrReturnCredit
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ReturnCredit); }
        }

        protected string _RestockRemarks = string.Empty;
        public virtual string RestockRemarks
        {
            get { return _RestockRemarks; }
            set { _RestockRemarks = value; }
        }

        /// <summary>
        /// CopyFromSalesOrder writes this field whatever the print flag says, and only the getter
        /// applies the flag, so a subclass reading _Custom1 directly sees the text even when
        /// Custom1 reads as blank.
        /// </summary>
        protected string _Custom1 = string.Empty;
        public virtual string Custom1
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.SalesOrderCustom1Print)
                    return string.Empty;
                return _Custom1;
            }
            set { _Custom1 = value; }
        }

        /// <summary>
        /// Checks the same flag as Custom1, so the label and the value are always blank together or
        /// shown together. The label text comes from CustomFields, not from the order. Unlike
        /// Custom1, this property is not virtual.
        /// </summary>
        public string StrCustom1Label
        {
            get
            {
                if (!CustomFields.Instance.SalesOrderCustom1Print)
                    return string.Empty;
                return CustomFields.Instance.SalesOrderCustomName1;
            }
        }

        protected string _Custom2 = string.Empty;
        public virtual string Custom2
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.SalesOrderCustom2Print)
                    return string.Empty;
                return _Custom2;
            }
            set { _Custom2 = value; }
        }

        /// <summary>
        /// SalesOrderCustom2Print gates both this label and Custom2 in the same way.
        /// </summary>
        public string StrCustom2Label
        {
            get
            {
                if (!CustomFields.Instance.SalesOrderCustom2Print)
                    return string.Empty;
                return CustomFields.Instance.SalesOrderCustomName2;
            }
        }

        protected string _Custom3 = string.Empty;
        public virtual string Custom3
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.SalesOrderCustom3Print)
                    return string.Empty;
                return _Custom3;
            }
            set { _Custom3 = value; }
        }

        public string StrCustom3Label
        {
            get
            {
                if (!CustomFields.Instance.SalesOrderCustom3Print)
                    return string.Empty;
                return CustomFields.Instance.SalesOrderCustomName3;
            }
        }

        protected string _Custom4 = string.Empty;
        public virtual string Custom4
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.SalesOrderCustom4Print)
                    return string.Empty;
                return _Custom4;
            }
            set { _Custom4 = value; }
        }

        public string StrCustom4Label
        {
            get
            {
                if (!CustomFields.Instance.SalesOrderCustom4Print)
                    return string.Empty;
                return CustomFields.Instance.SalesOrderCustomName4;
            }
        }

        /// <summary>
        /// Custom5 is the last of the five custom fields this class copies and prints, and each
        /// pairs its value and label under one flag.
        /// </summary>
        protected string _Custom5 = string.Empty;
        public virtual string Custom5
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.SalesOrderCustom5Print)
                    return string.Empty;
                return _Custom5;
            }
            set { _Custom5 = value; }
        }

        public string StrCustom5Label
        {
            get
            {
                if (!CustomFields.Instance.SalesOrderCustom5Print)
                    return string.Empty;
                return CustomFields.Instance.SalesOrderCustomName5;
            }
        }

        /// <summary>
        /// Protected and without a Str form, so no public property of this class prints the
        /// location.
        /// </summary>
        protected int? _LocationId = null;
        protected virtual int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }

        /// <summary>
        /// This class never branches on these workflow flags. They are only copied and exposed.
        /// </summary>
        protected bool _AutoInvoice;
        public virtual bool AutoInvoice
        {
            get { return _AutoInvoice; }
            set { _AutoInvoice = value; }
        }

        protected bool _IsFullWorkflow;
        public virtual bool IsFullWorkflow
        {
            get { return _IsFullWorkflow; }
            set { _IsFullWorkflow = value; }
        }

        protected bool _ShowShipping;
        public virtual bool ShowShipping
        {
            get { return _ShowShipping; }
            set { _ShowShipping = value; }
        }

        protected bool _IsStandAloneInvoice;
        public virtual bool IsStandAloneInvoice
        {
            get { return _IsStandAloneInvoice; }
            set { _IsStandAloneInvoice = value; }
        }

        /// <summary>
        /// Copied but not used by the Str money properties, which take their currency only from
        /// GetDefaultForeignCurrencyId, so a subclass override is where the two would be joined.
        /// </summary>
        protected int _CurrencyId;
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        /// <summary>
        /// Stored only. No amount in this class is multiplied or divided by it, so the Str values
        /// are the order's figures as held.
        /// </summary>
        protected decimal _ExchangeRate;
        public virtual decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }

        /// <summary>
        /// Get-only and assigned only by CreateLists, which both constructors call, so it is never
        /// null after construction. CopyFromSalesOrder fills its contents.
        /// </summary>
        protected PrintSalesOrderLineList _PrintSalesOrderLineList;
        public PrintSalesOrderLineList PrintSalesOrderLineList
        {
            get { return _PrintSalesOrderLineList; }
        }

        protected PrintSalesOrderPickLineList _PrintSalesOrderPickLineList;
        public PrintSalesOrderPickLineList PrintSalesOrderPickLineList
        {
            get { return _PrintSalesOrderPickLineList; }
        }

        protected PrintSalesOrderPackLineList _PrintSalesOrderPackLineList;
        public PrintSalesOrderPackLineList PrintSalesOrderPackLineList
        {
            get { return _PrintSalesOrderPackLineList; }
        }

        protected PrintSalesOrderShipLineList _PrintSalesOrderShipLineList;
        public PrintSalesOrderShipLineList PrintSalesOrderShipLineList
        {
            get { return _PrintSalesOrderShipLineList; }
        }

        protected PrintSalesOrderInvoiceLineList _PrintSalesOrderInvoiceLineList;
        public PrintSalesOrderInvoiceLineList PrintSalesOrderInvoiceLineList
        {
            get { return _PrintSalesOrderInvoiceLineList; }
        }

        protected PrintSalesOrderReturnLineList _PrintSalesOrderReturnLineList;
        public PrintSalesOrderReturnLineList PrintSalesOrderReturnLineList
        {
            get { return _PrintSalesOrderReturnLineList; }
        }

        #endregion

        /// <summary>
        /// Each list receives this object cast to PrintSalesOrder, so creating an instance that is
        /// not a PrintSalesOrder throws InvalidCastException here. The lists start empty and are
        /// filled later by CopyFrom.
        /// </summary>
        private void CreateLists()
        {
            _PrintSalesOrderLineList = new PrintSalesOrderLineList((PrintSalesOrder)this);
            _PrintSalesOrderPickLineList = new PrintSalesOrderPickLineList((PrintSalesOrder)this);
            _PrintSalesOrderPackLineList = new PrintSalesOrderPackLineList((PrintSalesOrder)this);
            _PrintSalesOrderShipLineList = new PrintSalesOrderShipLineList((PrintSalesOrder)this);
            _PrintSalesOrderInvoiceLineList = new PrintSalesOrderInvoiceLineList((PrintSalesOrder)this);
            _PrintSalesOrderReturnLineList = new PrintSalesOrderReturnLineList((PrintSalesOrder)this);
        }

        /// <summary>
        /// Creates the lists before copying, because CopyFromSalesOrder calls CopyFrom on each list
        /// and would throw on a null list. As a virtual call from a constructor, an override of
        /// CopyFromSalesOrder runs before the subclass constructor body.
        /// </summary>
        public GenPrintSalesOrder(SalesOrder o)
        {
            CreateLists();
            CopyFromSalesOrder(o);
        }

        /// <summary>
        /// Creates the empty lists but copies nothing; CopyFromSalesOrder fills the object later.
        /// </summary>
        public GenPrintSalesOrder()
        {
            CreateLists();
        }

        /// <summary>
        /// Copies all fields first, then the line lists, then runs the DoAfterCopyFromSalesOrder hook.
        /// </summary>
        public virtual void CopyFromSalesOrder(SalesOrder o)
        {
            // A null order throws NullReferenceException at this first read, before any field is
            // assigned. A failure later in the copy leaves the object partly filled.
            _SalesOrderId = o.SalesOrderId;
            _Timestamp = o.Timestamp;
            _LastModUserId = o.LastModUserId;
            _LastModDttm = o.LastModDttm;
            _Version = o.Version;
            _OrderStatus = o.OrderStatus;
            _OrderNumber = o.OrderNumber;
            _OrderDate = o.OrderDate;
            _CustomerId = o.CustomerId;
            _PONumber = o.PONumber;
            _SalesRep = o.SalesRep;
            _ContactName = o.ContactName;
            _Phone = o.Phone;
            _Email = o.Email;
            _BillingAddress1 = o.BillingAddress1;
            _BillingAddress2 = o.BillingAddress2;
            _BillingCity = o.BillingCity;
            _BillingState = o.BillingState;
            _BillingCountry = o.BillingCountry;
            _BillingPostalCode = o.BillingPostalCode;
            _BillingAddressRemarks = o.BillingAddressRemarks;
            // Nullable values are copied as they are, so a null on the order stays null here and
            // reaches the Str formatters as null.
            _BillingAddressType = o.BillingAddressType;
            _ShippingAddress1 = o.ShippingAddress1;
            _ShippingAddress2 = o.ShippingAddress2;
            _ShippingCity = o.ShippingCity;
            _ShippingState = o.ShippingState;
            _ShippingCountry = o.ShippingCountry;
            _ShippingPostalCode = o.ShippingPostalCode;
            _ShippingAddressRemarks = o.ShippingAddressRemarks;
            _ShippingAddressType = o.ShippingAddressType;
            _ShipToCompanyName = o.ShipToCompanyName;
            _PaymentTermsId = o.PaymentTermsId;
            _PricingSchemeId = o.PricingSchemeId;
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
            _TaxOnShipping = o.TaxOnShipping;
            _PickingRemarks = o.PickingRemarks;
            _PackingRemarks = o.PackingRemarks;
            _ShippingRemarks = o.ShippingRemarks;
            _InvoicedDate = o.InvoicedDate;
            _InvoiceRemarks = o.InvoiceRemarks;
            _InvoiceSubTotal = o.InvoiceSubTotal;
            _InvoiceTax1 = o.InvoiceTax1;
            _InvoiceTax2 = o.InvoiceTax2;
            _InvoiceExtra = o.InvoiceExtra;
            _InvoiceTotal = o.InvoiceTotal;
            _PaymentMethod = o.PaymentMethod;
            _CalculatedDueDate = o.CalculatedDueDate;
            _DueDate = o.DueDate;
            _DatePaid = o.DatePaid;
            _AmountPaid = o.AmountPaid;
            _InvoiceBalance = o.InvoiceBalance;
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
            _RestockRemarks = o.RestockRemarks;
            // The custom text is copied whether or not its print flag is on, and the flag is
            // applied only when Custom1 to Custom5 are read.
            _Custom1 = o.Custom1;
            _Custom2 = o.Custom2;
            _Custom3 = o.Custom3;
            _Custom4 = o.Custom4;
            _Custom5 = o.Custom5;
            _LocationId = o.LocationId;
            _AutoInvoice = o.AutoInvoice;
            _IsFullWorkflow = o.IsFullWorkflow;
            _ShowShipping = o.ShowShipping;
            _IsStandAloneInvoice = o.IsStandAloneInvoice;
            _CurrencyId = o.CurrencyId;
            _ExchangeRate = o.ExchangeRate;
            // Runs after every header field is set, so a list that reads its parent while copying
            // sees this order's values, including CurrencyId and the custom fields.
            _PrintSalesOrderLineList.CopyFrom(o);
            _PrintSalesOrderPickLineList.CopyFrom(o);
            _PrintSalesOrderPackLineList.CopyFrom(o);
            _PrintSalesOrderShipLineList.CopyFrom(o);
            _PrintSalesOrderInvoiceLineList.CopyFrom(o);
            _PrintSalesOrderReturnLineList.CopyFrom(o);
            // Runs last, so an override sees the header fields and all six lists already filled
            // from o.
            DoAfterCopyFromSalesOrder(o);
        }

        /// <summary>
        /// Empty extension point called at the end of every CopyFromSalesOrder.
        /// </summary>
        public virtual void DoAfterCopyFromSalesOrder(SalesOrder o)
        {
        }
    }
}
