/*
 * Represents one sales order. Its fields sit behind properties that turn null strings into empty
 * ones and call PropertyHasChanged only on a real change, and nine child lists hang off it (line,
 * pick, pack, ship, invoice, return, restock, sticky and attachment). Validity and dirtiness
 * combine the order with all of its lists. Save checks rights and runs client-side hooks. Then the
 * data portal's insert or update calls stored procedures, writes every list on the same connection
 * in one transaction, and syncs attachments before and after. Fetch reads the order row, then one
 * result set per list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Sales Order Business Class (generated base class of SalesOrder).
	/// </summary>
	[Serializable]
	public class GenSalesOrder : RenrenexBusinessBase<SalesOrder>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
	{
		#region Business Properties and Methods
		
		//declare members
		protected int _SalesOrderId;
		/// <summary>
		/// Eight bytes, the size of a SQL Server rowversion; ReadOwnData fills this buffer in
		/// place, and insert and update replace it with the value the procedure returns.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// Overwritten with the logged-in user's id in GenDoBeforeSave, so whatever the setter
		/// stored is replaced on every save.
		/// </summary>
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _Version;
		protected int _OrderStatus;
		protected string _OrderNumber = string.Empty;
		protected SmartDate _OrderDate;
		protected int _CustomerId;
		protected string _PONumber = string.Empty;
		protected string _SalesRep = string.Empty;
		protected string _ContactName = string.Empty;
		protected string _Phone = string.Empty;
		protected string _Email = string.Empty;
		protected string _BillingAddress1 = string.Empty;
		protected string _BillingAddress2 = string.Empty;
		protected string _BillingCity = string.Empty;
		protected string _BillingState = string.Empty;
		protected string _BillingCountry = string.Empty;
		protected string _BillingPostalCode = string.Empty;
		protected string _BillingAddressRemarks = string.Empty;
		protected int? _BillingAddressType = null;
		protected string _ShippingAddress1 = string.Empty;
		protected string _ShippingAddress2 = string.Empty;
		protected string _ShippingCity = string.Empty;
		protected string _ShippingState = string.Empty;
		protected string _ShippingCountry = string.Empty;
		protected string _ShippingPostalCode = string.Empty;
		protected string _ShippingAddressRemarks = string.Empty;
		protected int? _ShippingAddressType = null;
		protected string _ShipToCompanyName = string.Empty;
		protected int? _PaymentTermsId = null;
		protected int? _PricingSchemeId = null;
		protected SmartDate? _RequestShipDate;
		protected int _OrderTaxCodeId;
		protected string _OrderRemarks = string.Empty;
		protected decimal _OrderSubTotal;
		protected decimal _OrderTax1;
		protected decimal _OrderTax2;
		protected decimal? _OrderExtra = null;
		protected decimal _OrderTotal;
		protected decimal? _Tax1Rate = null;
		protected decimal? _Tax2Rate = null;
		protected bool _CalculateTax2OnTax1;
		protected string _Tax1Name = string.Empty;
		protected string _Tax2Name = string.Empty;
		protected bool _TaxOnShipping;
		protected string _PickingRemarks = string.Empty;
		protected string _PackingRemarks = string.Empty;
		protected string _ShippingRemarks = string.Empty;
		protected SmartDate? _InvoicedDate;
		protected string _InvoiceRemarks = string.Empty;
		protected decimal _InvoiceSubTotal;
		protected decimal _InvoiceTax1;
		protected decimal _InvoiceTax2;
		protected decimal? _InvoiceExtra = null;
		protected decimal _InvoiceTotal;
		protected string _PaymentMethod = string.Empty;
		protected bool _CalculatedDueDate;
		protected SmartDate? _DueDate;
		protected SmartDate? _DatePaid;
		protected decimal _AmountPaid;
		protected decimal _InvoiceBalance;
		protected string _ReturnRemarks = string.Empty;
		protected SmartDate? _ReturnDate;
		protected decimal _ReturnSubTotal;
		protected decimal _ReturnTax1;
		protected decimal _ReturnTax2;
		protected decimal? _ReturnExtra = null;
		protected decimal _ReturnTotal;
		protected decimal _ReturnFee;
		protected decimal _ReturnRefunded;
		protected decimal _ReturnCredit;
		protected string _RestockRemarks = string.Empty;
		protected string _Custom1 = string.Empty;
		protected string _Custom2 = string.Empty;
		protected string _Custom3 = string.Empty;
		protected string _Custom4 = string.Empty;
		protected string _Custom5 = string.Empty;
		protected int? _LocationId = null;
		protected bool _AutoInvoice;
		protected bool _IsFullWorkflow;
		protected bool _ShowShipping;
		protected bool _IsStandAloneInvoice;
		protected int? _ParentSalesOrderId = null;
		protected int? _SplitPartNumber = null;
		protected int _CurrencyId;
		protected decimal _ExchangeRate;
		/// <summary>
		/// Compared with _Version by CanEditObject and CanDeleteObject. It is never read from the
		/// database in this class, so it keeps -1 unless MaxVersion or CloneFrom sets it.
		/// </summary>
		protected int _MaxVersion = -1;
		/// <summary>
		/// The child lists are created once with the object; the code here fills and clones their
		/// contents but never swaps the instances, so references handed out by the list properties
		/// stay current.
		/// </summary>
		protected SalesOrderLineList _SalesOrderLineList = SalesOrderLineList.NewSalesOrderLineList();
		protected SalesOrderPickLineList _SalesOrderPickLineList = SalesOrderPickLineList.NewSalesOrderPickLineList();
		protected SalesOrderPackLineList _SalesOrderPackLineList = SalesOrderPackLineList.NewSalesOrderPackLineList();
		protected SalesOrderShipLineList _SalesOrderShipLineList = SalesOrderShipLineList.NewSalesOrderShipLineList();
		protected SalesOrderInvoiceLineList _SalesOrderInvoiceLineList = SalesOrderInvoiceLineList.NewSalesOrderInvoiceLineList();
		protected SalesOrderReturnLineList _SalesOrderReturnLineList = SalesOrderReturnLineList.NewSalesOrderReturnLineList();
		protected SalesOrderRestockLineList _SalesOrderRestockLineList = SalesOrderRestockLineList.NewSalesOrderRestockLineList();
		protected SalesOrderStickyList _SalesOrderStickyList = SalesOrderStickyList.NewSalesOrderStickyList();
		protected SalesOrderAttachmentList _SalesOrderAttachmentList = SalesOrderAttachmentList.NewSalesOrderAttachmentList();
		/// <summary>
		/// Null means no attachment change is asked for. A list, even an empty one, is the full
		/// wanted set and is applied by UpdateAttachmentsBeforeSave, where an empty list unlinks
		/// every current attachment.
		/// </summary>
		private List<FileAttachment> _UpdateAttachments = null;
		/// <summary>
		/// Ids queued by UpdateAttachmentsBeforeSave for deletion and drained by
		/// UpdateAttachmentsAfterSave.
		/// </summary>
		private List<int> serverToDeleteAttachmentIds = new List<int>();
		
		[DataObjectField(true, true)]
		public virtual int SalesOrderId
		{
			get { return _SalesOrderId; }
		}
		
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				// Every setter compares first, so assigning the current value raises no
				// PropertyChanged and leaves the object clean.
				if( _LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		
		public virtual SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set
			{
				if( _LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
		
		public virtual int Version
		{
			get { return _Version; }
		}
		
		public virtual int OrderStatus
		{
			get { return _OrderStatus; }
			set
			{
				if( _OrderStatus != value)
				{
					_OrderStatus = value;
					PropertyHasChanged("OrderStatus");
				}
			}
		}
		
		public virtual string OrderNumber
		{
			get { return _OrderNumber; }
			set
			{
				// Null is turned into an empty string before the compare, so null and empty count
				// as the same value, and the string fields never hold null through the setters.
				if(value == null)
					value = string.Empty;
				if( _OrderNumber != value)
				{
					_OrderNumber = value;
					PropertyHasChanged("OrderNumber");
				}
			}
		}
		
		public virtual SmartDate OrderDate
		{
			get { return _OrderDate; }
			set
			{
				if( _OrderDate != value)
				{
					_OrderDate = value;
					PropertyHasChanged("OrderDate");
				}
			}
		}
		
		public virtual int CustomerId
		{
			get { return _CustomerId; }
			set
			{
				if( _CustomerId != value)
				{
					_CustomerId = value;
					PropertyHasChanged("CustomerId");
				}
			}
		}
		
		public virtual string PONumber
		{
			get { return _PONumber; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PONumber != value)
				{
					_PONumber = value;
					PropertyHasChanged("PONumber");
				}
			}
		}
		
		public virtual string SalesRep
		{
			get { return _SalesRep; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _SalesRep != value)
				{
					_SalesRep = value;
					PropertyHasChanged("SalesRep");
				}
			}
		}
		
		public virtual string ContactName
		{
			get { return _ContactName; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ContactName != value)
				{
					_ContactName = value;
					PropertyHasChanged("ContactName");
				}
			}
		}
		
		public virtual string Phone
		{
			get { return _Phone; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Phone != value)
				{
					_Phone = value;
					PropertyHasChanged("Phone");
				}
			}
		}
		
		public virtual string Email
		{
			get { return _Email; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Email != value)
				{
					_Email = value;
					PropertyHasChanged("Email");
				}
			}
		}
		
		public virtual string BillingAddress1
		{
			get { return _BillingAddress1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingAddress1 != value)
				{
					_BillingAddress1 = value;
					PropertyHasChanged("BillingAddress1");
				}
			}
		}
		
		public virtual string BillingAddress2
		{
			get { return _BillingAddress2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingAddress2 != value)
				{
					_BillingAddress2 = value;
					PropertyHasChanged("BillingAddress2");
				}
			}
		}
		
		public virtual string BillingCity
		{
			get { return _BillingCity; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingCity != value)
				{
					_BillingCity = value;
					PropertyHasChanged("BillingCity");
				}
			}
		}
		
		public virtual string BillingState
		{
			get { return _BillingState; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingState != value)
				{
					_BillingState = value;
					PropertyHasChanged("BillingState");
				}
			}
		}
		
		public virtual string BillingCountry
		{
			get { return _BillingCountry; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingCountry != value)
				{
					_BillingCountry = value;
					PropertyHasChanged("BillingCountry");
				}
			}
		}
		
		public virtual string BillingPostalCode
		{
			get { return _BillingPostalCode; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingPostalCode != value)
				{
					_BillingPostalCode = value;
					PropertyHasChanged("BillingPostalCode");
				}
			}
		}
		
		public virtual string BillingAddressRemarks
		{
			get { return _BillingAddressRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _BillingAddressRemarks != value)
				{
					_BillingAddressRemarks = value;
					PropertyHasChanged("BillingAddressRemarks");
				}
			}
		}
		
		public virtual int? BillingAddressType
		{
			get { return _BillingAddressType; }
			set
			{
				// With int? the compare is lifted: null to null is no change, while null to 0 is a
				// change, so clearing the value does mark the object dirty.
				if( _BillingAddressType != value)
				{
					_BillingAddressType = value;
					PropertyHasChanged("BillingAddressType");
				}
			}
		}
		
		public virtual string ShippingAddress1
		{
			get { return _ShippingAddress1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingAddress1 != value)
				{
					_ShippingAddress1 = value;
					PropertyHasChanged("ShippingAddress1");
				}
			}
		}
		
		public virtual string ShippingAddress2
		{
			get { return _ShippingAddress2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingAddress2 != value)
				{
					_ShippingAddress2 = value;
					PropertyHasChanged("ShippingAddress2");
				}
			}
		}
		
		public virtual string ShippingCity
		{
			get { return _ShippingCity; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingCity != value)
				{
					_ShippingCity = value;
					PropertyHasChanged("ShippingCity");
				}
			}
		}
		
		public virtual string ShippingState
		{
			get { return _ShippingState; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingState != value)
				{
					_ShippingState = value;
					PropertyHasChanged("ShippingState");
				}
			}
		}
		
		public virtual string ShippingCountry
		{
			get { return _ShippingCountry; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingCountry != value)
				{
					_ShippingCountry = value;
					PropertyHasChanged("ShippingCountry");
				}
			}
		}
		
		public virtual string ShippingPostalCode
		{
			get { return _ShippingPostalCode; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingPostalCode != value)
				{
					_ShippingPostalCode = value;
					PropertyHasChanged("ShippingPostalCode");
				}
			}
		}
		
		public virtual string ShippingAddressRemarks
		{
			get { return _ShippingAddressRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingAddressRemarks != value)
				{
					_ShippingAddressRemarks = value;
					PropertyHasChanged("ShippingAddressRemarks");
				}
			}
		}
		
		public virtual int? ShippingAddressType
		{
			get { return _ShippingAddressType; }
			set
			{
				if( _ShippingAddressType != value)
				{
					_ShippingAddressType = value;
					PropertyHasChanged("ShippingAddressType");
				}
			}
		}
		
		public virtual string ShipToCompanyName
		{
			get { return _ShipToCompanyName; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToCompanyName != value)
				{
					_ShipToCompanyName = value;
					PropertyHasChanged("ShipToCompanyName");
				}
			}
		}
		
		public virtual int? PaymentTermsId
		{
			get { return _PaymentTermsId; }
			set
			{
				if( _PaymentTermsId != value)
				{
					_PaymentTermsId = value;
					PropertyHasChanged("PaymentTermsId");
				}
			}
		}
		
		public virtual int? PricingSchemeId
		{
			get { return _PricingSchemeId; }
			set
			{
				if( _PricingSchemeId != value)
				{
					_PricingSchemeId = value;
					PropertyHasChanged("PricingSchemeId");
				}
			}
		}
		
		public virtual SmartDate? RequestShipDate
		{
			get { return _RequestShipDate; }
			set
			{
				// For SmartDate? the same lifted rule applies: both empty means no change, and one
				// empty with the other set always counts as a change.
				if( _RequestShipDate != value)
				{
					_RequestShipDate = value;
					PropertyHasChanged("RequestShipDate");
				}
			}
		}
		
		/// <summary>
		/// Unlike PaymentTermsId and PricingSchemeId this id is a plain int, so an order without
		/// one holds 0 and sends 0 to the procedures, not null.
		/// </summary>
		public virtual int OrderTaxCodeId
		{
			get { return _OrderTaxCodeId; }
			set
			{
				if( _OrderTaxCodeId != value)
				{
					_OrderTaxCodeId = value;
					PropertyHasChanged("OrderTaxCodeId");
				}
			}
		}
		
		public virtual string OrderRemarks
		{
			get { return _OrderRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _OrderRemarks != value)
				{
					_OrderRemarks = value;
					PropertyHasChanged("OrderRemarks");
				}
			}
		}
		
		public virtual decimal OrderSubTotal
		{
			get { return _OrderSubTotal; }
			set
			{
				// Decimal equality ignores trailing zeros, so setting 10.5 over a stored 10.50
				// raises no change; only a different amount marks the object dirty.
				if( _OrderSubTotal != value)
				{
					_OrderSubTotal = value;
					PropertyHasChanged("OrderSubTotal");
				}
			}
		}
		
		public virtual decimal OrderTax1
		{
			get { return _OrderTax1; }
			set
			{
				if( _OrderTax1 != value)
				{
					_OrderTax1 = value;
					PropertyHasChanged("OrderTax1");
				}
			}
		}
		
		public virtual decimal OrderTax2
		{
			get { return _OrderTax2; }
			set
			{
				if( _OrderTax2 != value)
				{
					_OrderTax2 = value;
					PropertyHasChanged("OrderTax2");
				}
			}
		}
		
		public virtual decimal? OrderExtra
		{
			get { return _OrderExtra; }
			set
			{
				if( _OrderExtra != value)
				{
					_OrderExtra = value;
					PropertyHasChanged("OrderExtra");
				}
			}
		}
		
		public virtual decimal OrderTotal
		{
			get { return _OrderTotal; }
			set
			{
				if( _OrderTotal != value)
				{
					_OrderTotal = value;
					PropertyHasChanged("OrderTotal");
				}
			}
		}
		
		public virtual decimal? Tax1Rate
		{
			get { return _Tax1Rate; }
			set
			{
				if( _Tax1Rate != value)
				{
					_Tax1Rate = value;
					PropertyHasChanged("Tax1Rate");
				}
			}
		}
		
		public virtual decimal? Tax2Rate
		{
			get { return _Tax2Rate; }
			set
			{
				if( _Tax2Rate != value)
				{
					_Tax2Rate = value;
					PropertyHasChanged("Tax2Rate");
				}
			}
		}
		
		public virtual bool CalculateTax2OnTax1
		{
			get { return _CalculateTax2OnTax1; }
			set
			{
				if( _CalculateTax2OnTax1 != value)
				{
					_CalculateTax2OnTax1 = value;
					PropertyHasChanged("CalculateTax2OnTax1");
				}
			}
		}
		
		public virtual string Tax1Name
		{
			get { return _Tax1Name; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Tax1Name != value)
				{
					_Tax1Name = value;
					PropertyHasChanged("Tax1Name");
				}
			}
		}
		
		public virtual string Tax2Name
		{
			get { return _Tax2Name; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Tax2Name != value)
				{
					_Tax2Name = value;
					PropertyHasChanged("Tax2Name");
				}
			}
		}
		
		public virtual bool TaxOnShipping
		{
			get { return _TaxOnShipping; }
			set
			{
				if( _TaxOnShipping != value)
				{
					_TaxOnShipping = value;
					PropertyHasChanged("TaxOnShipping");
				}
			}
		}
		
		public virtual string PickingRemarks
		{
			get { return _PickingRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PickingRemarks != value)
				{
					_PickingRemarks = value;
					PropertyHasChanged("PickingRemarks");
				}
			}
		}
		
		public virtual string PackingRemarks
		{
			get { return _PackingRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PackingRemarks != value)
				{
					_PackingRemarks = value;
					PropertyHasChanged("PackingRemarks");
				}
			}
		}
		
		public virtual string ShippingRemarks
		{
			get { return _ShippingRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShippingRemarks != value)
				{
					_ShippingRemarks = value;
					PropertyHasChanged("ShippingRemarks");
				}
			}
		}
		
		public virtual SmartDate? InvoicedDate
		{
			get { return _InvoicedDate; }
			set
			{
				if( _InvoicedDate != value)
				{
					_InvoicedDate = value;
					PropertyHasChanged("InvoicedDate");
				}
			}
		}
		
		public virtual string InvoiceRemarks
		{
			get { return _InvoiceRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _InvoiceRemarks != value)
				{
					_InvoiceRemarks = value;
					PropertyHasChanged("InvoiceRemarks");
				}
			}
		}
		
		public virtual decimal InvoiceSubTotal
		{
			get { return _InvoiceSubTotal; }
			set
			{
				if( _InvoiceSubTotal != value)
				{
					_InvoiceSubTotal = value;
					PropertyHasChanged("InvoiceSubTotal");
				}
			}
		}
		
		public virtual decimal InvoiceTax1
		{
			get { return _InvoiceTax1; }
			set
			{
				if( _InvoiceTax1 != value)
				{
					_InvoiceTax1 = value;
					PropertyHasChanged("InvoiceTax1");
				}
			}
		}
		
		public virtual decimal InvoiceTax2
		{
			get { return _InvoiceTax2; }
			set
			{
				if( _InvoiceTax2 != value)
				{
					_InvoiceTax2 = value;
					PropertyHasChanged("InvoiceTax2");
				}
			}
		}
		
		public virtual decimal? InvoiceExtra
		{
			get { return _InvoiceExtra; }
			set
			{
				if( _InvoiceExtra != value)
				{
					_InvoiceExtra = value;
					PropertyHasChanged("InvoiceExtra");
				}
			}
		}
		
		public virtual decimal InvoiceTotal
		{
			get { return _InvoiceTotal; }
			set
			{
				if( _InvoiceTotal != value)
				{
					_InvoiceTotal = value;
					PropertyHasChanged("InvoiceTotal");
				}
			}
		}
		
		public virtual string PaymentMethod
		{
			get { return _PaymentMethod; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PaymentMethod != value)
				{
					_PaymentMethod = value;
					PropertyHasChanged("PaymentMethod");
				}
			}
		}
		
		public virtual bool CalculatedDueDate
		{
			get { return _CalculatedDueDate; }
			set
			{
				if( _CalculatedDueDate != value)
				{
					_CalculatedDueDate = value;
					PropertyHasChanged("CalculatedDueDate");
				}
			}
		}
		
		public virtual SmartDate? DueDate
		{
			get { return _DueDate; }
			set
			{
				if( _DueDate != value)
				{
					_DueDate = value;
					PropertyHasChanged("DueDate");
				}
			}
		}
		
		public virtual SmartDate? DatePaid
		{
			get { return _DatePaid; }
			set
			{
				if( _DatePaid != value)
				{
					_DatePaid = value;
					PropertyHasChanged("DatePaid");
				}
			}
		}
		
		public virtual decimal AmountPaid
		{
			get { return _AmountPaid; }
			set
			{
				if( _AmountPaid != value)
				{
					_AmountPaid = value;
					PropertyHasChanged("AmountPaid");
				}
			}
		}
		
		public virtual decimal InvoiceBalance
		{
			get { return _InvoiceBalance; }
			set
			{
				if( _InvoiceBalance != value)
				{
					_InvoiceBalance = value;
					PropertyHasChanged("InvoiceBalance");
				}
			}
		}
		
		public virtual string ReturnRemarks
		{
			get { return _ReturnRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ReturnRemarks != value)
				{
					_ReturnRemarks = value;
					PropertyHasChanged("ReturnRemarks");
				}
			}
		}
		
		public virtual SmartDate? ReturnDate
		{
			get { return _ReturnDate; }
			set
			{
				if( _ReturnDate != value)
				{
					_ReturnDate = value;
					PropertyHasChanged("ReturnDate");
				}
			}
		}
		
		public virtual decimal ReturnSubTotal
		{
			get { return _ReturnSubTotal; }
			set
			{
				if( _ReturnSubTotal != value)
				{
					_ReturnSubTotal = value;
					PropertyHasChanged("ReturnSubTotal");
				}
			}
		}
		
		public virtual decimal ReturnTax1
		{
			get { return _ReturnTax1; }
			set
			{
				if( _ReturnTax1 != value)
				{
					_ReturnTax1 = value;
					PropertyHasChanged("ReturnTax1");
				}
			}
		}
		
		public virtual decimal ReturnTax2
		{
			get { return _ReturnTax2; }
			set
			{
				if( _ReturnTax2 != value)
				{
					_ReturnTax2 = value;
					PropertyHasChanged("ReturnTax2");
				}
			}
		}
		
		public virtual decimal? ReturnExtra
		{
			get { return _ReturnExtra; }
			set
			{
				if( _ReturnExtra != value)
				{
					_ReturnExtra = value;
					PropertyHasChanged("ReturnExtra");
				}
			}
		}
		
		public virtual decimal ReturnTotal
		{
			get { return _ReturnTotal; }
			set
			{
				if( _ReturnTotal != value)
				{
					_ReturnTotal = value;
					PropertyHasChanged("ReturnTotal");
				}
			}
		}
		
		public virtual decimal ReturnFee
		{
			get { return _ReturnFee; }
			set
			{
				if( _ReturnFee != value)
				{
					_ReturnFee = value;
					PropertyHasChanged("ReturnFee");
				}
			}
		}
		
		public virtual decimal ReturnRefunded
		{
			get { return _ReturnRefunded; }
			set
			{
				if( _ReturnRefunded != value)
				{
					_ReturnRefunded = value;
					PropertyHasChanged("ReturnRefunded");
				}
			}
		}
		
		public virtual decimal ReturnCredit
		{
			get { return _ReturnCredit; }
			set
			{
				if( _ReturnCredit != value)
				{
					_ReturnCredit = value;
					PropertyHasChanged("ReturnCredit");
				}
			}
		}
		
		public virtual string RestockRemarks
		{
			get { return _RestockRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _RestockRemarks != value)
				{
					_RestockRemarks = value;
					PropertyHasChanged("RestockRemarks");
				}
			}
		}
		
		public virtual string Custom1
		{
			get { return _Custom1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom1 != value)
				{
					_Custom1 = value;
					PropertyHasChanged("Custom1");
				}
			}
		}
		
		public virtual string Custom2
		{
			get { return _Custom2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom2 != value)
				{
					_Custom2 = value;
					PropertyHasChanged("Custom2");
				}
			}
		}
		
		public virtual string Custom3
		{
			get { return _Custom3; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom3 != value)
				{
					_Custom3 = value;
					PropertyHasChanged("Custom3");
				}
			}
		}
		
		public virtual string Custom4
		{
			get { return _Custom4; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom4 != value)
				{
					_Custom4 = value;
					PropertyHasChanged("Custom4");
				}
			}
		}
		
		public virtual string Custom5
		{
			get { return _Custom5; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom5 != value)
				{
					_Custom5 = value;
					PropertyHasChanged("Custom5");
				}
			}
		}
		
		public virtual int? LocationId
		{
			get { return _LocationId; }
			set
			{
				if( _LocationId != value)
				{
					_LocationId = value;
					PropertyHasChanged("LocationId");
				}
			}
		}
		
		public virtual bool AutoInvoice
		{
			get { return _AutoInvoice; }
			set
			{
				if( _AutoInvoice != value)
				{
					_AutoInvoice = value;
					PropertyHasChanged("AutoInvoice");
				}
			}
		}
		
		public virtual bool IsFullWorkflow
		{
			get { return _IsFullWorkflow; }
			set
			{
				if( _IsFullWorkflow != value)
				{
					_IsFullWorkflow = value;
					PropertyHasChanged("IsFullWorkflow");
				}
			}
		}
		
		public virtual bool ShowShipping
		{
			get { return _ShowShipping; }
			set
			{
				if( _ShowShipping != value)
				{
					_ShowShipping = value;
					PropertyHasChanged("ShowShipping");
				}
			}
		}
		
		public virtual bool IsStandAloneInvoice
		{
			get { return _IsStandAloneInvoice; }
			set
			{
				if( _IsStandAloneInvoice != value)
				{
					_IsStandAloneInvoice = value;
					PropertyHasChanged("IsStandAloneInvoice");
				}
			}
		}
		
		public virtual int? ParentSalesOrderId
		{
			get { return _ParentSalesOrderId; }
			set
			{
				if( _ParentSalesOrderId != value)
				{
					_ParentSalesOrderId = value;
					PropertyHasChanged("ParentSalesOrderId");
				}
			}
		}
		
		public virtual int? SplitPartNumber
		{
			get { return _SplitPartNumber; }
			set
			{
				if( _SplitPartNumber != value)
				{
					_SplitPartNumber = value;
					PropertyHasChanged("SplitPartNumber");
				}
			}
		}
		
		/// <summary>
		/// Also a plain int, so it reads 0 until set, whereas ExchangeRate starts at 1 from
		/// SetStaticDefaultValues.
		/// </summary>
		public virtual int CurrencyId
		{
			get { return _CurrencyId; }
			set
			{
				if( _CurrencyId != value)
				{
					_CurrencyId = value;
					PropertyHasChanged("CurrencyId");
				}
			}
		}
		
		public virtual decimal ExchangeRate
		{
			get { return _ExchangeRate; }
			set
			{
				if( _ExchangeRate != value)
				{
					_ExchangeRate = value;
					PropertyHasChanged("ExchangeRate");
				}
			}
		}
		
		/// <summary>
		/// The setter writes the field without PropertyHasChanged, so changing it neither marks the
		/// order dirty nor reruns validation; it only affects the edit and delete checks.
		/// </summary>
		public virtual int MaxVersion
		{
			get { return _MaxVersion; }
			set { _MaxVersion = value; }
		}
		
		/// <summary>
		/// Overridable hook: a non-null handler returned here is attached to
		/// SalesOrderLineList.ListChanged by SetListParents, both after construction and after
		/// deserialization.
		/// </summary>
		protected virtual ListChangedEventHandler DoSalesOrderLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		/// <summary>
		/// Read-only: callers change lines through the list, never by replacing it.
		/// </summary>
		public SalesOrderLineList SalesOrderLineList
		{
			get { return _SalesOrderLineList; }
		}
		
		/// <summary>
		/// Same pattern for each remaining list: return a handler here and SetListParents attaches
		/// it to that list.
		/// </summary>
		protected virtual ListChangedEventHandler DoSalesOrderPickLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderPickLineList SalesOrderPickLineList
		{
			get { return _SalesOrderPickLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderPackLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderPackLineList SalesOrderPackLineList
		{
			get { return _SalesOrderPackLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderShipLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderShipLineList SalesOrderShipLineList
		{
			get { return _SalesOrderShipLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderInvoiceLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderInvoiceLineList SalesOrderInvoiceLineList
		{
			get { return _SalesOrderInvoiceLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderReturnLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderReturnLineList SalesOrderReturnLineList
		{
			get { return _SalesOrderReturnLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderRestockLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderRestockLineList SalesOrderRestockLineList
		{
			get { return _SalesOrderRestockLineList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderStickyListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderStickyList SalesOrderStickyList
		{
			get { return _SalesOrderStickyList; }
		}
		
		protected virtual ListChangedEventHandler DoSalesOrderAttachmentListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public SalesOrderAttachmentList SalesOrderAttachmentList
		{
			get { return _SalesOrderAttachmentList; }
		}
		
		/// <summary>
		/// A single invalid child row makes the whole order invalid, and CSLA's Save refuses an
		/// invalid object with a ValidationException; the &amp;&amp; chain stops at the first
		/// invalid part.
		/// </summary>
		[Browsable(true)]
		public override bool IsValid
		{
			get
			{
				// The object is valid only when its own rules pass and every child list is valid.
				return base.IsValid
					&& _SalesOrderLineList.IsValid
					&& _SalesOrderPickLineList.IsValid
					&& _SalesOrderPackLineList.IsValid
					&& _SalesOrderShipLineList.IsValid
					&& _SalesOrderInvoiceLineList.IsValid
					&& _SalesOrderReturnLineList.IsValid
					&& _SalesOrderRestockLineList.IsValid
					&& _SalesOrderStickyList.IsValid
					&& _SalesOrderAttachmentList.IsValid;
			}
		}
		
		public override bool IsDirty
		{
			get
			{
				// A change in any child list makes the whole object dirty, so it gets saved.
				return base.IsDirty
					|| _SalesOrderLineList.IsDirty
					|| _SalesOrderPickLineList.IsDirty
					|| _SalesOrderPackLineList.IsDirty
					|| _SalesOrderShipLineList.IsDirty
					|| _SalesOrderInvoiceLineList.IsDirty
					|| _SalesOrderReturnLineList.IsDirty
					|| _SalesOrderRestockLineList.IsDirty
					|| _SalesOrderStickyList.IsDirty
					|| _SalesOrderAttachmentList.IsDirty;
			}
		}
		
		/// <summary>
		/// The setter compares by reference, so assigning a new list with the same items still
		/// marks the order dirty and queues the sync for the next save; assigning null cancels a
		/// pending sync.
		/// </summary>
		public List<FileAttachment> UpdateAttachments
		{
			get { return _UpdateAttachments; }
			set
			{
				if(_UpdateAttachments != value)
				{
					_UpdateAttachments = value;
					PropertyHasChanged("UpdateAttachments");
				}
			}
		}
		
		/// <summary>
		/// Syncs SalesOrderAttachmentList with _UpdateAttachments. A null list means no change was requested, so
		/// the current attachments are left as they are.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
		{
			if(_UpdateAttachments == null)
				return;
				
			for(int i = 0; i < _UpdateAttachments.Count; i++)
			{
				// Saved first, so that new attachments get the FileAttachmentId matched below.
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}
			
			// A fresh queue for each save, so ids from an earlier run are not carried into this
			// one.
			serverToDeleteAttachmentIds = new List<int>();
			bool found;
			// Walks backwards because Remove shifts later items down. With linked ids 5 and 7 and
			// a wanted set of 7 and 9, id 5 is removed and queued, 7 stays, and 9 is added by the
			// next loop.
			for(int i = this.SalesOrderAttachmentList.Count - 1; i >= 0; i--)
			{
				var curAtt = this.SalesOrderAttachmentList[i];
				found = false;
				foreach(FileAttachment fa in _UpdateAttachments)
				{
					if(fa.FileAttachmentId == curAtt.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				if(!found)
				{
					this.SalesOrderAttachmentList.Remove(curAtt);
					// The file itself is deleted right after the save.
					serverToDeleteAttachmentIds.Add(curAtt.FileAttachmentId);
				}
			}
			
			foreach(FileAttachment fa in _UpdateAttachments)
			{
				found = false;
				// The search includes items added earlier in this same loop, so a file listed
				// twice in _UpdateAttachments is linked only once.
				foreach(var cur in this.SalesOrderAttachmentList)
				{
					if(fa.FileAttachmentId == cur.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				
				if(!found)
				{
					// New link rows take the order's current SalesOrderId. For a new order this
					// runs before the create procedure, so the value is still the one from before
					// the insert.
					var oarNew = this.SalesOrderAttachmentList.AddNew();
					oarNew.SalesOrderId = SalesOrderId;
					oarNew.FileAttachmentId = fa.FileAttachmentId;
				}
			}
			// Cleared so the same request is not applied again on a later save.
			_UpdateAttachments = null;
		}
	
		/// <summary>
		/// Runs from DoAfterSaveServer once the order and all child lists have been written, so a
		/// file is deleted only after its link row was removed in the same save.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
		{
			// If a deletion throws, the loop stops, the queue is not reset, and the exception
			// leaves the insert or update, which converts it through ParseException.
			foreach(int attachId in serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(attachId);
			}
			// Emptied so a later save does not try to delete the same files again.
			serverToDeleteAttachmentIds = new List<int>();
		}
		
		/// <summary>
		/// Collects the order's own broken rules first, then each child's full set list by list in
		/// a fixed order; when everything is valid the result is an empty list, never null.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			var rtn = new List<Csla.Validation.BrokenRule>();
			foreach(var br in this.BrokenRulesCollection)
			{
				rtn.Add(br);
			}
			foreach(var child in this.SalesOrderLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderPickLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderPackLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderShipLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderInvoiceLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderReturnLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderRestockLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderStickyList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.SalesOrderAttachmentList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			return rtn;
		}
		
		/// <summary>
		/// Each rule is registered under a property name string, which must match the property it
		/// checks.
		/// </summary>
		protected override void AddBusinessRules()
		{
			// Maximum lengths per text property; Email, for example, is broken once it exceeds 100
			// characters.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("OrderNumber",30));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("PONumber",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("SalesRep",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ContactName",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Phone",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Email",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingAddress1",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingAddress2",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingCity",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingState",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingCountry",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("BillingPostalCode",20));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingAddress1",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingAddress2",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingCity",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingState",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingCountry",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShippingPostalCode",20));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToCompanyName",255));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Tax1Name",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Tax2Name",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("PaymentMethod",100));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("OrderSubTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("OrderTax1",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("OrderTax2",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("OrderExtra",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("OrderTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("Tax1Rate",10,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("Tax2Rate",10,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceSubTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceTax1",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceTax2",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceExtra",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("AmountPaid",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("InvoiceBalance",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnSubTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnTax1",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnTax2",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnExtra",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnFee",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnRefunded",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ReturnCredit",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate",20,10));
			// Called last, so a subclass adds its own rules on top of the generated ones without
			// repeating them.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Adding needs no right here, but Save still applies the edit check to new orders.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Save never calls this; it checks only the view right, with no version condition.
		/// </summary>
		public virtual bool CanGetObject()
		{
			return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_SalesOrder_View);
		}
		
		/// <summary>
		/// With _MaxVersion 3 and _Version 2 the result is false even for a user with the edit
		/// right, so an older loaded version can't be deleted, and by CanEditObject can't be saved
		/// either.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			// Only the latest version may be changed; _MaxVersion of -1 means not versioned.
			result = result && (_MaxVersion == -1 || _MaxVersion == _Version);
			result = result && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_SalesOrder_Edit);
			return result;
		}

		public virtual bool CanEditObject()
		{
			bool result = true;
			// Only the latest version may be changed; _MaxVersion of -1 means not versioned.
			result = result && (_MaxVersion == -1 || _MaxVersion == _Version);
			result = result && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_SalesOrder_Edit);
			return result;
		}
		
		/// <summary>
		/// CSLA uses this id as the object's identity, so every unsaved order has the id 0 until
		/// the create procedure assigns one.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SalesOrderId;
		}
		
		/// <summary>
		/// The checks form an else-if chain. A deleted order that passes the delete check goes on
		/// to the edit check, and so does a new order that passed the add check, so every save
		/// needs CanEditObject to be true.
		/// </summary>
		public override SalesOrder Save()
		{
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			else if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			else if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			// Runs on the client before the data portal call, so the user id and the child-list
			// preparation travel with the object to the server.
			GenDoBeforeSave();
			try
			{
				// base.Save returns the saved copy coming back from the data portal, which can be
				// a different instance from this one, so callers must keep the return value.
				var entity = base.Save();
				// The after-save hooks run on the returned instance, which holds the new id and
				// timestamp.
				entity.GenDoAfterSave();
				return entity;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaches the unsaved object so a handler can read its broken rules; the bare
				// throw keeps the original stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Order matters: the user id is stamped first, then each child list's hook gets this order
		/// as parent, and DoBeforeSave runs last so a subclass sees the prepared children.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			// Set on the field, not the property, so this stamp raises no PropertyChanged.
			_LastModUserId = CurrentSession.LoggedInUserId;
			_SalesOrderLineList.GenDoBeforeSave(this);
			_SalesOrderPickLineList.GenDoBeforeSave(this);
			_SalesOrderPackLineList.GenDoBeforeSave(this);
			_SalesOrderShipLineList.GenDoBeforeSave(this);
			_SalesOrderInvoiceLineList.GenDoBeforeSave(this);
			_SalesOrderReturnLineList.GenDoBeforeSave(this);
			_SalesOrderRestockLineList.GenDoBeforeSave(this);
			_SalesOrderStickyList.GenDoBeforeSave(this);
			_SalesOrderAttachmentList.GenDoBeforeSave(this);
			DoBeforeSave();
		}

		/// <summary>
		/// Called on the returned instance; it mirrors GenDoBeforeSave, with the subclass hook
		/// DoAfterSave last.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			_SalesOrderLineList.GenDoAfterSave(this);
			_SalesOrderPickLineList.GenDoAfterSave(this);
			_SalesOrderPackLineList.GenDoAfterSave(this);
			_SalesOrderShipLineList.GenDoAfterSave(this);
			_SalesOrderInvoiceLineList.GenDoAfterSave(this);
			_SalesOrderReturnLineList.GenDoAfterSave(this);
			_SalesOrderRestockLineList.GenDoAfterSave(this);
			_SalesOrderStickyList.GenDoAfterSave(this);
			_SalesOrderAttachmentList.GenDoAfterSave(this);
			DoAfterSave();
		}

		/// <summary>
		/// Empty hooks for SalesOrder to override; being internal, they can only be overridden from
		/// this assembly.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}
		
		#endregion

		#region Clone From

		/// <summary>
		/// Clone all properties in source into this.
		/// </summary>
		public virtual void CloneFrom(SalesOrder source)
		{
			// The one-argument form always runs DoCustomCloneFrom.
			CloneFrom(source, true);
		}

		/// <summary>
		/// Version that allows skipping DoCustomCloneFrom (when used to load versions).
		/// </summary>
		protected virtual void CloneFrom(SalesOrder source, bool doCustomCloneFrom)
		{
			// SalesOrderId, Timestamp, LastModUserId and LastModDttm are not copied, so the target
			// keeps its own identity and concurrency stamp while taking over the content,
			// including _Version and _MaxVersion.
			_OrderStatus = source._OrderStatus;
			_OrderNumber = source._OrderNumber;
			_OrderDate = source._OrderDate;
			_CustomerId = source._CustomerId;
			_PONumber = source._PONumber;
			_SalesRep = source._SalesRep;
			_ContactName = source._ContactName;
			_Phone = source._Phone;
			_Email = source._Email;
			_BillingAddress1 = source._BillingAddress1;
			_BillingAddress2 = source._BillingAddress2;
			_BillingCity = source._BillingCity;
			_BillingState = source._BillingState;
			_BillingCountry = source._BillingCountry;
			_BillingPostalCode = source._BillingPostalCode;
			_BillingAddressRemarks = source._BillingAddressRemarks;
			_BillingAddressType = source._BillingAddressType;
			_ShippingAddress1 = source._ShippingAddress1;
			_ShippingAddress2 = source._ShippingAddress2;
			_ShippingCity = source._ShippingCity;
			_ShippingState = source._ShippingState;
			_ShippingCountry = source._ShippingCountry;
			_ShippingPostalCode = source._ShippingPostalCode;
			_ShippingAddressRemarks = source._ShippingAddressRemarks;
			_ShippingAddressType = source._ShippingAddressType;
			_ShipToCompanyName = source._ShipToCompanyName;
			_PaymentTermsId = source._PaymentTermsId;
			_PricingSchemeId = source._PricingSchemeId;
			_RequestShipDate = source._RequestShipDate;
			_OrderTaxCodeId = source._OrderTaxCodeId;
			_OrderRemarks = source._OrderRemarks;
			_OrderSubTotal = source._OrderSubTotal;
			_OrderTax1 = source._OrderTax1;
			_OrderTax2 = source._OrderTax2;
			_OrderExtra = source._OrderExtra;
			_OrderTotal = source._OrderTotal;
			_Tax1Rate = source._Tax1Rate;
			_Tax2Rate = source._Tax2Rate;
			_CalculateTax2OnTax1 = source._CalculateTax2OnTax1;
			_Tax1Name = source._Tax1Name;
			_Tax2Name = source._Tax2Name;
			_TaxOnShipping = source._TaxOnShipping;
			_PickingRemarks = source._PickingRemarks;
			_PackingRemarks = source._PackingRemarks;
			_ShippingRemarks = source._ShippingRemarks;
			_InvoicedDate = source._InvoicedDate;
			_InvoiceRemarks = source._InvoiceRemarks;
			_InvoiceSubTotal = source._InvoiceSubTotal;
			_InvoiceTax1 = source._InvoiceTax1;
			_InvoiceTax2 = source._InvoiceTax2;
			_InvoiceExtra = source._InvoiceExtra;
			_InvoiceTotal = source._InvoiceTotal;
			_PaymentMethod = source._PaymentMethod;
			_CalculatedDueDate = source._CalculatedDueDate;
			_DueDate = source._DueDate;
			_DatePaid = source._DatePaid;
			_AmountPaid = source._AmountPaid;
			_InvoiceBalance = source._InvoiceBalance;
			_ReturnRemarks = source._ReturnRemarks;
			_ReturnDate = source._ReturnDate;
			_ReturnSubTotal = source._ReturnSubTotal;
			_ReturnTax1 = source._ReturnTax1;
			_ReturnTax2 = source._ReturnTax2;
			_ReturnExtra = source._ReturnExtra;
			_ReturnTotal = source._ReturnTotal;
			_ReturnFee = source._ReturnFee;
			_ReturnRefunded = source._ReturnRefunded;
			_ReturnCredit = source._ReturnCredit;
			_RestockRemarks = source._RestockRemarks;
			_Custom1 = source._Custom1;
			_Custom2 = source._Custom2;
			_Custom3 = source._Custom3;
			_Custom4 = source._Custom4;
			_Custom5 = source._Custom5;
			_LocationId = source._LocationId;
			_AutoInvoice = source._AutoInvoice;
			_IsFullWorkflow = source._IsFullWorkflow;
			_ShowShipping = source._ShowShipping;
			_IsStandAloneInvoice = source._IsStandAloneInvoice;
			_ParentSalesOrderId = source._ParentSalesOrderId;
			_SplitPartNumber = source._SplitPartNumber;
			_CurrencyId = source._CurrencyId;
			_ExchangeRate = source._ExchangeRate;
			_MaxVersion = source._MaxVersion;
			_Version = source._Version;
			// Fields were assigned directly, bypassing the setters, so the object is marked dirty
			// here to make the copied content saveable.
			MarkDirty();
			// Each list is cloned in place on the existing instance rather than replaced.
			_SalesOrderLineList.CloneFrom(source._SalesOrderLineList);
			_SalesOrderPickLineList.CloneFrom(source._SalesOrderPickLineList);
			_SalesOrderPackLineList.CloneFrom(source._SalesOrderPackLineList);
			_SalesOrderShipLineList.CloneFrom(source._SalesOrderShipLineList);
			_SalesOrderInvoiceLineList.CloneFrom(source._SalesOrderInvoiceLineList);
			_SalesOrderReturnLineList.CloneFrom(source._SalesOrderReturnLineList);
			_SalesOrderRestockLineList.CloneFrom(source._SalesOrderRestockLineList);
			_SalesOrderStickyList.CloneFrom(source._SalesOrderStickyList);
			_SalesOrderAttachmentList.CloneFrom(source._SalesOrderAttachmentList);
			if(doCustomCloneFrom)
				DoCustomCloneFrom(source);
			// Validation reruns at the end because the direct field writes triggered no rule
			// checks.
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Runs only when CloneFrom is called with doCustomCloneFrom true, after all fields and
		/// lists are copied.
		/// </summary>
		internal virtual void DoCustomCloneFrom(SalesOrder source)
		{
		}

		#endregion

		#region Object Initialization

		/// <summary>
		/// Nothing is attached unless a subclass overrides DoGetPropertyChangedEventHandler to
		/// return a handler.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			var propChangeHandler = DoGetPropertyChangedEventHandler();
			if(propChangeHandler != null)
				this.PropertyChanged += propChangeHandler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Default return is no event handler.
			return null;
		}

		/// <summary>
		/// Sets the parents of the contained lists and wires up their optional list changed handlers.
		/// </summary>
		private void SetListParents()
		{
			// Each list gets this order as ParentSalesOrder and, if its hook returns one, a
			// ListChanged handler; the as cast gives null only when this instance is not a
			// SalesOrder.
			ListChangedEventHandler listChanged;
			SalesOrderLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderLineListChangedHandler();
			if(listChanged != null)
				SalesOrderLineList.ListChanged += listChanged;
			SalesOrderPickLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderPickLineListChangedHandler();
			if(listChanged != null)
				SalesOrderPickLineList.ListChanged += listChanged;
			SalesOrderPackLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderPackLineListChangedHandler();
			if(listChanged != null)
				SalesOrderPackLineList.ListChanged += listChanged;
			SalesOrderShipLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderShipLineListChangedHandler();
			if(listChanged != null)
				SalesOrderShipLineList.ListChanged += listChanged;
			SalesOrderInvoiceLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderInvoiceLineListChangedHandler();
			if(listChanged != null)
				SalesOrderInvoiceLineList.ListChanged += listChanged;
			SalesOrderReturnLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderReturnLineListChangedHandler();
			if(listChanged != null)
				SalesOrderReturnLineList.ListChanged += listChanged;
			SalesOrderRestockLineList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderRestockLineListChangedHandler();
			if(listChanged != null)
				SalesOrderRestockLineList.ListChanged += listChanged;
			SalesOrderStickyList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderStickyListChangedHandler();
			if(listChanged != null)
				SalesOrderStickyList.ListChanged += listChanged;
			SalesOrderAttachmentList.ParentSalesOrder = this as SalesOrder;
			listChanged = DoSalesOrderAttachmentListChangedHandler();
			if(listChanged != null)
				SalesOrderAttachmentList.ListChanged += listChanged;
		}

		/// <summary>
		/// Fields get their static defaults first, then handlers and parent links are wired, and
		/// finally the rules run against the defaults, so a new order starts with its broken rules
		/// already known.
		/// </summary>
		protected GenSalesOrder()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			SetListParents();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Handlers and parent links are rebuilt after deserialization, for example when the object
		/// comes back from the data portal; static defaults are not reapplied, because the
		/// deserialized fields already hold their values.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
			SetListParents();
		}

		/// <summary>
		/// Writes fields directly, so the defaults raise no PropertyChanged and don't mark the
		/// order dirty; on a fetch, ReadOwnData later overwrites them with the stored values.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			_TaxOnShipping = false;
			_AutoInvoice = true;
			_IsFullWorkflow = true;
			_ShowShipping = true;
			// The exchange rate defaults to 1, so a new order is not valued at zero before a
			// currency is chosen.
			_ExchangeRate = (decimal)1.00;
		}

		#endregion

		#region Version Related

		// Used after a version is loaded, to prevent saving it by accident.
		public void MarkAsClean()
		{
			// Every child item is cleaned because IsDirty also asks each list, so an order with
			// one dirty line would still count as dirty after MarkClean alone.
			foreach(var x in this.SalesOrderLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderPickLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderPackLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderShipLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderInvoiceLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderReturnLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderRestockLineList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderStickyList)
				x.MarkAsClean();
			foreach(var x in this.SalesOrderAttachmentList)
				x.MarkAsClean();
			// The flag makes OnUnknownPropertyChanged below skip its notification while MarkClean
			// runs, so marking clean sends no refresh-all notification.
			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		/// <summary>
		/// True only between the two assignments in MarkAsClean.
		/// </summary>
		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if(!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}

		#endregion
	
		#region Data Access

		/// <summary>
		/// One static logger for the type, named after SalesOrder.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(SalesOrder));
		
		/// <summary>
		/// Overridable so a subclass can supply its own parser for SQL errors; the default is the
		/// shared instance.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Runs on the data portal side at the start of insert and update, with the open
		/// connection, before the order's own procedure is called.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
			UpdateAttachmentsBeforeSave(cn);
		}

		/// <summary>
		/// Runs after every child list has been written, still inside the transactional insert or
		/// update.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
			UpdateAttachmentsAfterSave(cn);
		}

		/// <summary>
		/// SQL errors go through the parser together with this object; anything else becomes a
		/// ServerReturnedException with the same message and the original as inner exception.
		/// </summary>
		private Exception ParseException(Exception ex)
		{
			if (ex is SqlException)
				return DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
			return new ServerReturnedException(ex.Message, ex);
		}

		[Serializable]
		protected class Criteria : Csla.CriteriaBase
		{
			/// <summary>
			/// Zero until a constructor sets it.
			/// </summary>
			protected int _id = default(int);
			public int Id
			{
				get { return _id; }
			}
			
			/// <summary>
			/// -1 asks for the base version; a version is sent only when it is greater than 0.
			/// </summary>
			protected int _version = -1;
			public int Version
			{
				get { return _version; }
			}
			
			/// <summary>
			/// Leaves the version at -1.
			/// </summary>
			public Criteria(int id)
				: base(typeof(SalesOrder))
			{
				_id = id;
			}
			
			public Criteria(int id, int version)
				: base(typeof(SalesOrder))
			{
				_id = id;
				_version = version;
			}
		}

		/// <summary>
		/// RunLocal makes CSLA run creation where the caller is, without a server round trip.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			// Rules run again after the defaults, since those can change which rules are broken.
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Called from DataPortal_Create after the constructor and static default values.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		
		/// <summary>
		/// Exceptions already wrapped as ServerReturnedException pass through unchanged, so they
		/// aren't wrapped twice; all others go through ParseException.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
			// ReadOwnData writes fields directly, so validation reruns once loading is complete;
			// it is skipped when the fetch throws.
			this.ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// The connection comes from ConnectionManager and is used for the lifetime of the using
		/// block.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_FetchBody(criteria, manager.Connection);
			}
		}
		
		/// <summary>
		/// Column names must match the retrieve procedure's output; nullable columns use the
		/// GetNullable readers, so a missing value becomes null rather than a default.
		/// </summary>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_SalesOrderId = dr.GetInt32("SalesOrderId");
			// Copies eight bytes into the existing _Timestamp buffer rather than allocating a new
			// one.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			// MaxVersion is not among the columns read here, so a fetched order keeps -1 unless it
			// is set afterwards.
			_Version = dr.GetInt32("Version");
			_OrderStatus = dr.GetInt32("OrderStatus");
			_OrderNumber = dr.GetString("OrderNumber");
			_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
			_CustomerId = dr.GetInt32("CustomerId");
			_PONumber = dr.GetString("PONumber");
			_SalesRep = dr.GetString("SalesRep");
			_ContactName = dr.GetString("ContactName");
			_Phone = dr.GetString("Phone");
			_Email = dr.GetString("Email");
			_BillingAddress1 = dr.GetString("BillingAddress1");
			_BillingAddress2 = dr.GetString("BillingAddress2");
			_BillingCity = dr.GetString("BillingCity");
			_BillingState = dr.GetString("BillingState");
			_BillingCountry = dr.GetString("BillingCountry");
			_BillingPostalCode = dr.GetString("BillingPostalCode");
			_BillingAddressRemarks = dr.GetString("BillingAddressRemarks");
			_BillingAddressType = dr.GetNullableInt32("BillingAddressType");
			_ShippingAddress1 = dr.GetString("ShippingAddress1");
			_ShippingAddress2 = dr.GetString("ShippingAddress2");
			_ShippingCity = dr.GetString("ShippingCity");
			_ShippingState = dr.GetString("ShippingState");
			_ShippingCountry = dr.GetString("ShippingCountry");
			_ShippingPostalCode = dr.GetString("ShippingPostalCode");
			_ShippingAddressRemarks = dr.GetString("ShippingAddressRemarks");
			_ShippingAddressType = dr.GetNullableInt32("ShippingAddressType");
			_ShipToCompanyName = dr.GetString("ShipToCompanyName");
			_PaymentTermsId = dr.GetNullableInt32("PaymentTermsId");
			_PricingSchemeId = dr.GetNullableInt32("PricingSchemeId");
			_RequestShipDate = dr.GetNullableSmartDate("RequestShipDate");
			_OrderTaxCodeId = dr.GetInt32("OrderTaxCodeId");
			_OrderRemarks = dr.GetString("OrderRemarks");
			_OrderSubTotal = dr.GetDecimal("OrderSubTotal");
			_OrderTax1 = dr.GetDecimal("OrderTax1");
			_OrderTax2 = dr.GetDecimal("OrderTax2");
			_OrderExtra = dr.GetNullableDecimal("OrderExtra");
			_OrderTotal = dr.GetDecimal("OrderTotal");
			_Tax1Rate = dr.GetNullableDecimal("Tax1Rate");
			_Tax2Rate = dr.GetNullableDecimal("Tax2Rate");
			_CalculateTax2OnTax1 = dr.GetBoolean("CalculateTax2OnTax1");
			_Tax1Name = dr.GetString("Tax1Name");
			_Tax2Name = dr.GetString("Tax2Name");
			_TaxOnShipping = dr.GetBoolean("TaxOnShipping");
			_PickingRemarks = dr.GetString("PickingRemarks");
			_PackingRemarks = dr.GetString("PackingRemarks");
			_ShippingRemarks = dr.GetString("ShippingRemarks");
			_InvoicedDate = dr.GetNullableSmartDate("InvoicedDate");
			_InvoiceRemarks = dr.GetString("InvoiceRemarks");
			_InvoiceSubTotal = dr.GetDecimal("InvoiceSubTotal");
			_InvoiceTax1 = dr.GetDecimal("InvoiceTax1");
			_InvoiceTax2 = dr.GetDecimal("InvoiceTax2");
			_InvoiceExtra = dr.GetNullableDecimal("InvoiceExtra");
			_InvoiceTotal = dr.GetDecimal("InvoiceTotal");
			_PaymentMethod = dr.GetString("PaymentMethod");
			_CalculatedDueDate = dr.GetBoolean("CalculatedDueDate");
			_DueDate = dr.GetNullableSmartDate("DueDate");
			_DatePaid = dr.GetNullableSmartDate("DatePaid");
			_AmountPaid = dr.GetDecimal("AmountPaid");
			_InvoiceBalance = dr.GetDecimal("InvoiceBalance");
			_ReturnRemarks = dr.GetString("ReturnRemarks");
			_ReturnDate = dr.GetNullableSmartDate("ReturnDate");
			_ReturnSubTotal = dr.GetDecimal("ReturnSubTotal");
			_ReturnTax1 = dr.GetDecimal("ReturnTax1");
			_ReturnTax2 = dr.GetDecimal("ReturnTax2");
			_ReturnExtra = dr.GetNullableDecimal("ReturnExtra");
			_ReturnTotal = dr.GetDecimal("ReturnTotal");
			_ReturnFee = dr.GetDecimal("ReturnFee");
			_ReturnRefunded = dr.GetDecimal("ReturnRefunded");
			_ReturnCredit = dr.GetDecimal("ReturnCredit");
			_RestockRemarks = dr.GetString("RestockRemarks");
			_Custom1 = dr.GetString("Custom1");
			_Custom2 = dr.GetString("Custom2");
			_Custom3 = dr.GetString("Custom3");
			_Custom4 = dr.GetString("Custom4");
			_Custom5 = dr.GetString("Custom5");
			_LocationId = dr.GetNullableInt32("LocationId");
			_AutoInvoice = dr.GetBoolean("AutoInvoice");
			_IsFullWorkflow = dr.GetBoolean("IsFullWorkflow");
			_ShowShipping = dr.GetBoolean("ShowShipping");
			_IsStandAloneInvoice = dr.GetBoolean("IsStandAloneInvoice");
			_ParentSalesOrderId = dr.GetNullableInt32("ParentSalesOrderId");
			_SplitPartNumber = dr.GetNullableInt32("SplitPartNumber");
			_CurrencyId = dr.GetInt32("CurrencyId");
			_ExchangeRate = dr.GetDecimal("ExchangeRate");
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrder_Retrieve";
				cmd.Parameters.AddWithValue("@SalesOrderId", criteria.Id);
				// Without a positive version the @Version parameter is left out of the call
				// entirely.
				if (criteria.Version > 0)
					cmd.Parameters.AddWithValue("@Version", criteria.Version);
				// The procedure returns the own row first, then one result set per child list in
				// the order below.
				using (var dr = new NullableDataReader(cmd.ExecuteReader()))
				{
					// Read positions on the single order row before ReadOwnData; each list then
					// reads the rows of its own result set.
					dr.Read();
					ReadOwnData(dr);
					dr.NextResult();
					_SalesOrderLineList.Fetch(dr);
					_SalesOrderLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderPickLineList.Fetch(dr);
					_SalesOrderPickLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderPackLineList.Fetch(dr);
					_SalesOrderPackLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderShipLineList.Fetch(dr);
					_SalesOrderShipLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderInvoiceLineList.Fetch(dr);
					_SalesOrderInvoiceLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderReturnLineList.Fetch(dr);
					_SalesOrderReturnLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderRestockLineList.Fetch(dr);
					_SalesOrderRestockLineList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderStickyList.Fetch(dr);
					_SalesOrderStickyList.ParentSalesOrder = this as SalesOrder;
					dr.NextResult();
					_SalesOrderAttachmentList.Fetch(dr);
					_SalesOrderAttachmentList.ParentSalesOrder = this as SalesOrder;
				}
			}
		}

		/// <summary>
		/// Shared by create and update, which add the key, timestamp and output parameters
		/// themselves. Nullable dates are sent as DBValue or null, and an ADO.NET parameter with a
		/// null value is not sent at all, leaving the procedure's default.
		/// </summary>
		private void AddOwnParameters(SqlCommand cmd)
		{
			cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
			cmd.Parameters.AddWithValue("@OrderStatus", _OrderStatus);
			cmd.Parameters.AddWithValue("@OrderNumber", _OrderNumber);
			cmd.Parameters.AddWithValue("@OrderDate", _OrderDate.DBValue);
			cmd.Parameters.AddWithValue("@CustomerId", _CustomerId);
			cmd.Parameters.AddWithValue("@PONumber", _PONumber);
			cmd.Parameters.AddWithValue("@SalesRep", _SalesRep);
			cmd.Parameters.AddWithValue("@ContactName", _ContactName);
			cmd.Parameters.AddWithValue("@Phone", _Phone);
			cmd.Parameters.AddWithValue("@Email", _Email);
			cmd.Parameters.AddWithValue("@BillingAddress1", _BillingAddress1);
			cmd.Parameters.AddWithValue("@BillingAddress2", _BillingAddress2);
			cmd.Parameters.AddWithValue("@BillingCity", _BillingCity);
			cmd.Parameters.AddWithValue("@BillingState", _BillingState);
			cmd.Parameters.AddWithValue("@BillingCountry", _BillingCountry);
			cmd.Parameters.AddWithValue("@BillingPostalCode", _BillingPostalCode);
			cmd.Parameters.AddWithValue("@BillingAddressRemarks", _BillingAddressRemarks);
			cmd.Parameters.AddWithValue("@BillingAddressType", _BillingAddressType);
			cmd.Parameters.AddWithValue("@ShippingAddress1", _ShippingAddress1);
			cmd.Parameters.AddWithValue("@ShippingAddress2", _ShippingAddress2);
			cmd.Parameters.AddWithValue("@ShippingCity", _ShippingCity);
			cmd.Parameters.AddWithValue("@ShippingState", _ShippingState);
			cmd.Parameters.AddWithValue("@ShippingCountry", _ShippingCountry);
			cmd.Parameters.AddWithValue("@ShippingPostalCode", _ShippingPostalCode);
			cmd.Parameters.AddWithValue("@ShippingAddressRemarks", _ShippingAddressRemarks);
			cmd.Parameters.AddWithValue("@ShippingAddressType", _ShippingAddressType);
			cmd.Parameters.AddWithValue("@ShipToCompanyName", _ShipToCompanyName);
			cmd.Parameters.AddWithValue("@PaymentTermsId", _PaymentTermsId);
			cmd.Parameters.AddWithValue("@PricingSchemeId", _PricingSchemeId);
			cmd.Parameters.AddWithValue("@RequestShipDate", _RequestShipDate.HasValue ? _RequestShipDate.Value.DBValue : null);
			cmd.Parameters.AddWithValue("@OrderTaxCodeId", _OrderTaxCodeId);
			cmd.Parameters.AddWithValue("@OrderRemarks", _OrderRemarks);
			cmd.Parameters.AddWithValue("@OrderSubTotal", _OrderSubTotal);
			cmd.Parameters.AddWithValue("@OrderTax1", _OrderTax1);
			cmd.Parameters.AddWithValue("@OrderTax2", _OrderTax2);
			cmd.Parameters.AddWithValue("@OrderExtra", _OrderExtra);
			cmd.Parameters.AddWithValue("@OrderTotal", _OrderTotal);
			cmd.Parameters.AddWithValue("@Tax1Rate", _Tax1Rate);
			cmd.Parameters.AddWithValue("@Tax2Rate", _Tax2Rate);
			cmd.Parameters.AddWithValue("@CalculateTax2OnTax1", _CalculateTax2OnTax1);
			cmd.Parameters.AddWithValue("@Tax1Name", _Tax1Name);
			cmd.Parameters.AddWithValue("@Tax2Name", _Tax2Name);
			cmd.Parameters.AddWithValue("@TaxOnShipping", _TaxOnShipping);
			cmd.Parameters.AddWithValue("@PickingRemarks", _PickingRemarks);
			cmd.Parameters.AddWithValue("@PackingRemarks", _PackingRemarks);
			cmd.Parameters.AddWithValue("@ShippingRemarks", _ShippingRemarks);
			cmd.Parameters.AddWithValue("@InvoicedDate", _InvoicedDate.HasValue ? _InvoicedDate.Value.DBValue : null);
			cmd.Parameters.AddWithValue("@InvoiceRemarks", _InvoiceRemarks);
			cmd.Parameters.AddWithValue("@InvoiceSubTotal", _InvoiceSubTotal);
			cmd.Parameters.AddWithValue("@InvoiceTax1", _InvoiceTax1);
			cmd.Parameters.AddWithValue("@InvoiceTax2", _InvoiceTax2);
			cmd.Parameters.AddWithValue("@InvoiceExtra", _InvoiceExtra);
			cmd.Parameters.AddWithValue("@InvoiceTotal", _InvoiceTotal);
			cmd.Parameters.AddWithValue("@PaymentMethod", _PaymentMethod);
			cmd.Parameters.AddWithValue("@CalculatedDueDate", _CalculatedDueDate);
			cmd.Parameters.AddWithValue("@DueDate", _DueDate.HasValue ? _DueDate.Value.DBValue : null);
			cmd.Parameters.AddWithValue("@DatePaid", _DatePaid.HasValue ? _DatePaid.Value.DBValue : null);
			cmd.Parameters.AddWithValue("@AmountPaid", _AmountPaid);
			cmd.Parameters.AddWithValue("@InvoiceBalance", _InvoiceBalance);
			cmd.Parameters.AddWithValue("@ReturnRemarks", _ReturnRemarks);
			cmd.Parameters.AddWithValue("@ReturnDate", _ReturnDate.HasValue ? _ReturnDate.Value.DBValue : null);
			cmd.Parameters.AddWithValue("@ReturnSubTotal", _ReturnSubTotal);
			cmd.Parameters.AddWithValue("@ReturnTax1", _ReturnTax1);
			cmd.Parameters.AddWithValue("@ReturnTax2", _ReturnTax2);
			cmd.Parameters.AddWithValue("@ReturnExtra", _ReturnExtra);
			cmd.Parameters.AddWithValue("@ReturnTotal", _ReturnTotal);
			cmd.Parameters.AddWithValue("@ReturnFee", _ReturnFee);
			cmd.Parameters.AddWithValue("@ReturnRefunded", _ReturnRefunded);
			cmd.Parameters.AddWithValue("@ReturnCredit", _ReturnCredit);
			cmd.Parameters.AddWithValue("@RestockRemarks", _RestockRemarks);
			cmd.Parameters.AddWithValue("@Custom1", _Custom1);
			cmd.Parameters.AddWithValue("@Custom2", _Custom2);
			cmd.Parameters.AddWithValue("@Custom3", _Custom3);
			cmd.Parameters.AddWithValue("@Custom4", _Custom4);
			cmd.Parameters.AddWithValue("@Custom5", _Custom5);
			cmd.Parameters.AddWithValue("@LocationId", _LocationId);
			cmd.Parameters.AddWithValue("@AutoInvoice", _AutoInvoice);
			cmd.Parameters.AddWithValue("@IsFullWorkflow", _IsFullWorkflow);
			cmd.Parameters.AddWithValue("@ShowShipping", _ShowShipping);
			cmd.Parameters.AddWithValue("@IsStandAloneInvoice", _IsStandAloneInvoice);
			cmd.Parameters.AddWithValue("@ParentSalesOrderId", _ParentSalesOrderId);
			cmd.Parameters.AddWithValue("@SplitPartNumber", _SplitPartNumber);
			cmd.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
			cmd.Parameters.AddWithValue("@ExchangeRate", _ExchangeRate);
		}

		/// <summary>
		/// TransactionScope makes CSLA run the whole insert, including the child lists and the
		/// attachment sync, in one transaction that commits only if the method returns normally.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			// The manager is disposed when the body returns, after the children and attachment
			// steps have used the same connection.
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_InsertBody(manager.Connection);
			}
		}

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			// Attachment links are synced before the order row is created, so the attachment list
			// already holds its final items when it is written below.
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrder_Create";
				AddOwnParameters(cmd);
				// The output parameters bring back the identity, the row's new timestamp,
				// modification time and version from the procedure.
				var paramnewId = new SqlParameter("@newId", SqlDbType.Int);
				paramnewId.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewId);
				var paramnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramnewTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewTimestamp);
				var paramnewLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramnewLastModDttm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewLastModDttm);
				var paramnewVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				paramnewVersion.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewVersion);
				cmd.ExecuteNonQuery();
				// The children are saved with this object, so the new id must be set first.
				_SalesOrderId = (int)cmd.Parameters["@newId"].Value;
				// The fresh timestamp is kept so the next update's concurrency check compares
				// against this save.
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			// Children are written after the order row, on the same connection and with this order
			// passed as parent, so each list can take the new id.
			SalesOrderLineList.Update(this, cn);
			SalesOrderPickLineList.Update(this, cn);
			SalesOrderPackLineList.Update(this, cn);
			SalesOrderShipLineList.Update(this, cn);
			SalesOrderInvoiceLineList.Update(this, cn);
			SalesOrderReturnLineList.Update(this, cn);
			SalesOrderRestockLineList.Update(this, cn);
			SalesOrderStickyList.Update(this, cn);
			SalesOrderAttachmentList.Update(this, cn);
			// File deletions happen last, once all link rows are written.
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Unlike insert and delete, a DataPortalException is also passed through unchanged
				// here.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_UpdateBody(manager.Connection);
			}
		}

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrder_Update";
				cmd.Parameters.AddWithValue("@SalesOrderId", _SalesOrderId);
				// The procedure compares the timestamp with the stored row to detect a concurrent
				// change.
				cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
				AddOwnParameters(cmd);
				var paramnewTimestamp = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				paramnewTimestamp.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewTimestamp);
				var paramnewLastModDttm = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				paramnewLastModDttm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewLastModDttm);
				var paramnewVersion = new SqlParameter("@newVersion", SqlDbType.Int);
				paramnewVersion.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(paramnewVersion);
				cmd.ExecuteNonQuery();
				// The timestamp, time and version advance to the procedure's values only after
				// ExecuteNonQuery succeeds; if it throws, this object keeps its old values.
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			// Child lists are written only after the order row succeeded, in the same order as on
			// insert.
			SalesOrderLineList.Update(this, cn);
			SalesOrderPickLineList.Update(this, cn);
			SalesOrderPackLineList.Update(this, cn);
			SalesOrderShipLineList.Update(this, cn);
			SalesOrderInvoiceLineList.Update(this, cn);
			SalesOrderReturnLineList.Update(this, cn);
			SalesOrderRestockLineList.Update(this, cn);
			SalesOrderStickyList.Update(this, cn);
			SalesOrderAttachmentList.Update(this, cn);
			DoAfterSaveServer(cn);
		}

		/// <summary>
		/// A delete through Save ends here, passing only the current id; the version in the
		/// criteria stays -1 and no timestamp is sent.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_SalesOrderId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_DeleteBody(criteria, manager.Connection);
			}
		}
		
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "SO_SalesOrder_Delete";
				cmd.Parameters.AddWithValue("@SalesOrderId", criteria.Id);
				cmd.ExecuteNonQuery();
			}
		}

		#endregion
	}
}
