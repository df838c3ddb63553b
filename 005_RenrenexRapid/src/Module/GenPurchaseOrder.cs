/*
 * Holds one purchase order as a CSLA editable root object that owns seven child lists: order,
 * receive, payment, return and unstock lines, stickies and attachments. It loads and saves the
 * order through SQL Server stored procedures. Setters record changes through PropertyHasChanged,
 * and IsDirty and IsValid fold in every child list, so a change or broken rule anywhere counts for
 * the whole order. Save checks rights and runs the before-save hooks in the calling process, then
 * CSLA routes to the insert, update or delete path. Insert and update reconcile attachments, write
 * the order row and read back its id, timestamp, modification time and version. They then save
 * each child list on the same connection and delete dropped file attachments. Version fields let a
 * caller load an older version with SetToVersion, which CanEditObject then refuses to save, or
 * detach the object with ResetVersion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Module;
using Renrenex.Rapid.Base;

using log4net;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Purchase Order Business Class (generated base class of PurchaseOrder).
	/// </summary>
	[Serializable]
	public class GenPurchaseOrder : RenrenexBusinessBase<PurchaseOrder>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
	{
		#region Business Properties and Methods 
		
		//declare members
		protected int _PurchaseOrderId;
		/// <summary>
		/// Overwritten with CurrentSession.LoggedInUserId in GenDoBeforeSave on every save, so a
		/// value assigned through LastModUserId before saving does not reach the database.
		/// </summary>
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected int _Version;
		protected int _OrderStatus;
		protected SmartDate _OrderDate;
		protected int _VendorId;
		/// <summary>
		/// Nullable fields such as this one are read with GetNullableInt32 or GetNullableDecimal in
		/// ReadOwnData, so a database NULL stays null, and they are handed to AddWithValue as the
		/// nullable value.
		/// </summary>
		protected int? _PaymentTermsId = null;
		protected int? _VendorAddressType = null;
		protected int? _ShipToAddressType = null;
		/// <summary>
		/// The four SmartDate? fields are sent to the procedures as Value.DBValue when HasValue is
		/// true and as null otherwise.
		/// </summary>
		protected SmartDate? _RequestShipDate;
		protected int _OrderTaxCodeId;
		protected decimal _OrderSubTotal;
		protected decimal _OrderTax1;
		protected decimal _OrderTax2;
		protected decimal? _OrderExtra = null;
		protected decimal _OrderTotal;
		protected decimal? _Tax1Rate = null;
		protected decimal? _Tax2Rate = null;
		protected bool _CalculateTax2OnTax1;
		protected bool _CalculatedDueDate;
		protected SmartDate? _DueDate;
		protected SmartDate? _DatePaid;
		protected decimal _AmountPaid;
		protected decimal _PaymentBalance;
		protected SmartDate? _ReturnDate;
		protected decimal _ReturnSubTotal;
		protected decimal _ReturnTax1;
		protected decimal _ReturnTax2;
		protected decimal? _ReturnExtra = null;
		protected decimal _ReturnTotal;
		protected decimal _ReturnFee;
		protected decimal _ReturnRefunded;
		protected decimal _ReturnCredit;
		protected bool _TaxOnShipping;
		protected decimal? _AncillaryExpenses = null;
		protected bool _AncillaryIsPercent;
		protected int? _LocationId = null;
		protected decimal _PaymentSubtotal;
		protected decimal _PaymentTax1;
		protected decimal _PaymentTax2;
		protected decimal? _PaymentExtra = null;
		protected decimal _PaymentTotal;
		protected bool _AutoInvoice;
		protected bool _IsFullWorkflow;
		protected bool _ShowShipping;
		protected int _CurrencyId;
		
		
		/// <summary>
		/// Starts at 1.00 from SetStaticDefaultValues; its precision rule takes the pair 20, 10,
		/// where the money amounts take 21, 5.
		/// </summary>
		protected decimal _ExchangeRate;
		/// <summary>
		/// Replacement set of file attachments chosen by the caller; null means attachments are
		/// left as they are. UpdateAttachmentsBeforeSave consumes it during a server-side save and
		/// sets it back to null.
		/// </summary>
		private List<FileAttachment> _UpdateAttachments = null;						
		[DataObjectField(true, true)]
		public virtual int PurchaseOrderId
		{
			get { return _PurchaseOrderId; }
		}
		
		
		
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			// Every setter in this class compares before assigning, so writing the value already
			// held raises no PropertyHasChanged, leaves the object as dirty or clean as it was and
			// does not rerun that property's rules.
			set
			{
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
		
		/// <summary>
		/// Read-only to callers; see _Version for where it changes.
		/// </summary>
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
			// String setters turn null into an empty string before comparing, so the fields, which
			// start as string.Empty, stay non-null through the setters, and writing null over an
			// empty value counts as no change. AddBusinessRules limits OrderNumber to 30
			// characters.
			set
			{
				if(value == null)
					value = string.Empty;
				if( _OrderNumber != value)
				{
					_OrderNumber = value;
					PropertyHasChanged("OrderNumber");
				}
				
			}
		}
		
		public virtual string VendorOrderNumber
		{
			// VendorOrderNumber, Carrier, VendorCity, Tax1Name, Tax2Name and PaymentMethod share a
			// 100-character limit in AddBusinessRules.
			get { return _VendorOrderNumber; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorOrderNumber != value)
				{
					_VendorOrderNumber = value;
					PropertyHasChanged("VendorOrderNumber");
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
		
		public virtual int VendorId
		{
			get { return _VendorId; }
			set
			{
				if( _VendorId != value)
				{
					_VendorId = value;
					PropertyHasChanged("VendorId");
				}
				
			}
		}
		
		public virtual int? PaymentTermsId
		{
			get { return _PaymentTermsId; }
			// Nullable setters compare with the lifted != operator: null to null is no change,
			// while null to a number, or a number to null, marks the property changed.
			set
			{
				if( _PaymentTermsId != value)
				{
					_PaymentTermsId = value;
					PropertyHasChanged("PaymentTermsId");
				}
				
			}
		}
		
		public virtual string Carrier
		{
			get { return _Carrier; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Carrier != value)
				{
					_Carrier = value;
					PropertyHasChanged("Carrier");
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
		
		public virtual string VendorAddress1
		{
			get { return _VendorAddress1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorAddress1 != value)
				{
					_VendorAddress1 = value;
					PropertyHasChanged("VendorAddress1");
				}
				
			}
		}
		
		public virtual string VendorAddress2
		{
			get { return _VendorAddress2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorAddress2 != value)
				{
					_VendorAddress2 = value;
					PropertyHasChanged("VendorAddress2");
				}
				
			}
		}
		
		public virtual string VendorCity
		{
			get { return _VendorCity; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorCity != value)
				{
					_VendorCity = value;
					PropertyHasChanged("VendorCity");
				}
				
			}
		}
		
		public virtual string VendorState
		{
			get { return _VendorState; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorState != value)
				{
					_VendorState = value;
					PropertyHasChanged("VendorState");
				}
				
			}
		}
		
		public virtual string VendorCountry
		{
			get { return _VendorCountry; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorCountry != value)
				{
					_VendorCountry = value;
					PropertyHasChanged("VendorCountry");
				}
				
			}
		}
		
		public virtual string VendorPostalCode
		{
			get { return _VendorPostalCode; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorPostalCode != value)
				{
					_VendorPostalCode = value;
					PropertyHasChanged("VendorPostalCode");
				}
				
			}
		}
		
		public virtual string VendorAddressRemarks
		{
			get { return _VendorAddressRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorAddressRemarks != value)
				{
					_VendorAddressRemarks = value;
					PropertyHasChanged("VendorAddressRemarks");
				}
				
			}
		}
		
		public virtual int? VendorAddressType
		{
			get { return _VendorAddressType; }
			set
			{
				if( _VendorAddressType != value)
				{
					_VendorAddressType = value;
					PropertyHasChanged("VendorAddressType");
				}
				
			}
		}
		
		public virtual string ShipToAddress1
		{
			get { return _ShipToAddress1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToAddress1 != value)
				{
					_ShipToAddress1 = value;
					PropertyHasChanged("ShipToAddress1");
				}
				
			}
		}
		
		public virtual string ShipToAddress2
		{
			get { return _ShipToAddress2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToAddress2 != value)
				{
					_ShipToAddress2 = value;
					PropertyHasChanged("ShipToAddress2");
				}
				
			}
		}
		
		public virtual string ShipToCity
		{
			get { return _ShipToCity; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToCity != value)
				{
					_ShipToCity = value;
					PropertyHasChanged("ShipToCity");
				}
				
			}
		}
		
		public virtual string ShipToState
		{
			get { return _ShipToState; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToState != value)
				{
					_ShipToState = value;
					PropertyHasChanged("ShipToState");
				}
				
			}
		}
		
		public virtual string ShipToCountry
		{
			get { return _ShipToCountry; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToCountry != value)
				{
					_ShipToCountry = value;
					PropertyHasChanged("ShipToCountry");
				}
				
			}
		}
		
		public virtual string ShipToPostalCode
		{
			get { return _ShipToPostalCode; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToPostalCode != value)
				{
					_ShipToPostalCode = value;
					PropertyHasChanged("ShipToPostalCode");
				}
				
			}
		}
		
		public virtual string ShipToAddressRemarks
		{
			get { return _ShipToAddressRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ShipToAddressRemarks != value)
				{
					_ShipToAddressRemarks = value;
					PropertyHasChanged("ShipToAddressRemarks");
				}
				
			}
		}
		
		public virtual int? ShipToAddressType
		{
			get { return _ShipToAddressType; }
			set
			{
				if( _ShipToAddressType != value)
				{
					_ShipToAddressType = value;
					PropertyHasChanged("ShipToAddressType");
				}
				
			}
		}
		
		public virtual SmartDate? RequestShipDate
		{
			get { return _RequestShipDate; }
			// The same lifted comparison applies to SmartDate?, so clearing a date that was set
			// counts as a change.
			set
			{
				if( _RequestShipDate != value)
				{
					_RequestShipDate = value;
					PropertyHasChanged("RequestShipDate");
				}
				
			}
		}
		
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
			// The order, payment and return amounts are stored as given; no code in this class
			// derives one amount from another, and each carries the 21, 5 precision rule.
			set
			{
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
		
		public virtual string ReceiveRemarks
		{
			get { return _ReceiveRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _ReceiveRemarks != value)
				{
					_ReceiveRemarks = value;
					PropertyHasChanged("ReceiveRemarks");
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
		
		public virtual decimal PaymentBalance
		{
			get { return _PaymentBalance; }
			set
			{
				if( _PaymentBalance != value)
				{
					_PaymentBalance = value;
					PropertyHasChanged("PaymentBalance");
				}
				
			}
		}
		
		public virtual string PaymentRemarks
		{
			get { return _PaymentRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PaymentRemarks != value)
				{
					_PaymentRemarks = value;
					PropertyHasChanged("PaymentRemarks");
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
		
		public virtual string UnstockRemarks
		{
			get { return _UnstockRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _UnstockRemarks != value)
				{
					_UnstockRemarks = value;
					PropertyHasChanged("UnstockRemarks");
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
		
		public virtual bool TaxOnShipping
		{
			get { return _TaxOnShipping; }
			// Starts false from SetStaticDefaultValues, as does AncillaryIsPercent.
			set
			{
				if( _TaxOnShipping != value)
				{
					_TaxOnShipping = value;
					PropertyHasChanged("TaxOnShipping");
				}
				
			}
		}
		
		public virtual decimal? AncillaryExpenses
		{
			get { return _AncillaryExpenses; }
			set
			{
				if( _AncillaryExpenses != value)
				{
					_AncillaryExpenses = value;
					PropertyHasChanged("AncillaryExpenses");
				}
				
			}
		}
		
		public virtual bool AncillaryIsPercent
		{
			get { return _AncillaryIsPercent; }
			set
			{
				if( _AncillaryIsPercent != value)
				{
					_AncillaryIsPercent = value;
					PropertyHasChanged("AncillaryIsPercent");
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
		
		public virtual decimal PaymentSubtotal
		{
			get { return _PaymentSubtotal; }
			set
			{
				if( _PaymentSubtotal != value)
				{
					_PaymentSubtotal = value;
					PropertyHasChanged("PaymentSubtotal");
				}
				
			}
		}
		
		public virtual decimal PaymentTax1
		{
			get { return _PaymentTax1; }
			set
			{
				if( _PaymentTax1 != value)
				{
					_PaymentTax1 = value;
					PropertyHasChanged("PaymentTax1");
				}
				
			}
		}
		
		public virtual decimal PaymentTax2
		{
			get { return _PaymentTax2; }
			set
			{
				if( _PaymentTax2 != value)
				{
					_PaymentTax2 = value;
					PropertyHasChanged("PaymentTax2");
				}
				
			}
		}
		
		public virtual decimal? PaymentExtra
		{
			get { return _PaymentExtra; }
			set
			{
				if( _PaymentExtra != value)
				{
					_PaymentExtra = value;
					PropertyHasChanged("PaymentExtra");
				}
				
			}
		}
		
		public virtual decimal PaymentTotal
		{
			get { return _PaymentTotal; }
			set
			{
				if( _PaymentTotal != value)
				{
					_PaymentTotal = value;
					PropertyHasChanged("PaymentTotal");
				}
				
			}
		}
		
		public virtual bool AutoInvoice
		{
			get { return _AutoInvoice; }
			// AutoInvoice, IsFullWorkflow and ShowShipping all start true from
			// SetStaticDefaultValues.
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
		
		public virtual string ShipToCompanyName
		{
			get { return _ShipToCompanyName; }
			// The only string limited to 255 characters in AddBusinessRules; it also starts as an
			// empty string from SetStaticDefaultValues.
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
		/// Unlike the other setters this one writes the field without PropertyHasChanged, so
		/// changing MaxVersion neither marks the object dirty nor reruns rules. The value -1, the
		/// field's initial value and the value after ResetVersion, lets the version test in
		/// CanEditObject and CanDeleteObject pass for any Version.
		/// </summary>
		public virtual int MaxVersion
		{
			get { return _MaxVersion; }
			set { _MaxVersion = value; }
		}
		
		
		/// <summary>
		/// Hooks for derived classes: each Do...ListChangedHandler returns a handler for one child
		/// list, or null for none, and the constructor and OnDeserialized subscribe only non-null
		/// results to that list's ListChanged event.
		/// </summary>
		protected virtual ListChangedEventHandler DoPurchaseOrderLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		protected virtual ListChangedEventHandler DoPurchaseOrderReceiveLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		protected virtual ListChangedEventHandler DoPurchaseOrderPaymentLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		protected virtual ListChangedEventHandler DoPurchaseOrderReturnLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		protected virtual ListChangedEventHandler DoPurchaseOrderUnstockLineListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		protected virtual ListChangedEventHandler DoPurchaseOrderStickyListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		/// <summary>
		/// Attachment rows are also removed and added by UpdateAttachmentsBeforeSave, so a handler
		/// returned here is notified of those changes during a save as well.
		/// </summary>
		protected virtual ListChangedEventHandler DoPurchaseOrderAttachmentListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		
		/// <summary>
		/// Each child list property returns the instance created by its field initializer; the
		/// field is never reassigned in this class, and Fetch and CloneFrom fill the same instance.
		/// </summary>
		public PurchaseOrderLineList PurchaseOrderLineList
		{
			get
			{
				return _PurchaseOrderLineList;
			}
		}
		
		public PurchaseOrderReceiveLineList PurchaseOrderReceiveLineList
		{
			get
			{
				return _PurchaseOrderReceiveLineList;
			}
		}
		
		public PurchaseOrderPaymentLineList PurchaseOrderPaymentLineList
		{
			get
			{
				return _PurchaseOrderPaymentLineList;
			}
		}
		
		public PurchaseOrderReturnLineList PurchaseOrderReturnLineList
		{
			get
			{
				return _PurchaseOrderReturnLineList;
			}
		}
		
		public PurchaseOrderUnstockLineList PurchaseOrderUnstockLineList
		{
			get
			{
				return _PurchaseOrderUnstockLineList;
			}
		}
		
		public PurchaseOrderStickyList PurchaseOrderStickyList
		{
			get
			{
				return _PurchaseOrderStickyList;
			}
		}
		
		public PurchaseOrderAttachmentList PurchaseOrderAttachmentList
		{
			get
			{
				return _PurchaseOrderAttachmentList;
			}
		}
		
		
		
		
		/// <summary>
		/// Browsable(true) keeps IsValid visible to property grids. The result is false if this
		/// object's own rules or any one of the seven child lists is broken; the &amp;&amp; chain
		/// stops at the first false.
		/// </summary>
		[Browsable(true)]
		public override bool IsValid
		{
			get
			{
				return base.IsValid
		 && _PurchaseOrderLineList.IsValid
		 && _PurchaseOrderReceiveLineList.IsValid
		 && _PurchaseOrderPaymentLineList.IsValid
		 && _PurchaseOrderReturnLineList.IsValid
		 && _PurchaseOrderUnstockLineList.IsValid
		 && _PurchaseOrderStickyList.IsValid
		 && _PurchaseOrderAttachmentList.IsValid;
			}
		}
		
		/// <summary>
		/// Any change in a child list makes the whole order dirty, which lets Save and
		/// NoNeedForSaving see an edit that touched only lines, stickies or attachments.
		/// </summary>
		public override bool IsDirty
		{
			get
			{
				return base.IsDirty 
		 || _PurchaseOrderLineList.IsDirty 
		 || _PurchaseOrderReceiveLineList.IsDirty 
		 || _PurchaseOrderPaymentLineList.IsDirty 
		 || _PurchaseOrderReturnLineList.IsDirty 
		 || _PurchaseOrderUnstockLineList.IsDirty 
		 || _PurchaseOrderStickyList.IsDirty 
		 || _PurchaseOrderAttachmentList.IsDirty;
			}
		}
					
		/// <summary>
		/// The setter compares references, so changing the same List instance in place does not
		/// mark the order dirty; assigning a different list does, which lets the save go ahead.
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
		/// Brings PurchaseOrderAttachmentList in line with _UpdateAttachments. Example: with rows
		/// for attachment ids 1, 2 and 3 and an update list of 2 and 4, rows 3 and 1 are removed
		/// and queued for deletion, a row for 4 is added, and the list ends as 2 and 4.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave( SqlConnection cn)
		{
			// A null update list leaves both the attachment rows and the pending deletion list as
			// they are.
			if(_UpdateAttachments == null)
				return;
				
			// Each FileAttachment is saved first and replaced by the object Save returns, so
			// attachments created by the caller carry their database id before being matched
			// against existing rows.
			for(int i = 0; i < _UpdateAttachments.Count; i++)
			{
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}
			
			
			// Started afresh so only attachments dropped in this save are deleted by
			// UpdateAttachmentsAfterSave.
			serverToDeleteAttachmentIds = new List<int>();
			bool found;
			
			// Walks backwards so removing the current row does not shift the rows still to be
			// visited.
			for(int i = this.PurchaseOrderAttachmentList.Count - 1; i >= 0; i--)
			{
				var curAtt = this.PurchaseOrderAttachmentList[i];
				found = false;
				foreach(FileAttachment fa in _UpdateAttachments)
				{
					if(fa.FileAttachmentId == curAtt.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				// A row whose attachment is absent from the update list is taken out of the child
				// list, which the attachment list's Update later handles; the FileAttachment
				// record itself waits for UpdateAttachmentsAfterSave.
				if(!found)
				{
					this.PurchaseOrderAttachmentList.Remove(curAtt);
					// We can delete the item right after the save.
					serverToDeleteAttachmentIds.Add(curAtt.FileAttachmentId);
				}
			}
			
			// add new ids
			foreach(FileAttachment fa in _UpdateAttachments)
			{
				// This search runs against the list as it grows, so an id that appears twice in
				// the update list yields only one new row.
				found = false;
				foreach(PurchaseOrderAttachment cur in this.PurchaseOrderAttachmentList)
				{
					if(fa.FileAttachmentId == cur.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				
				if(!found)
				{
					// AddNew appends a new child row, which gets this order's id and the
					// attachment's id and is written when the attachment list is updated later in
					// the save.
					var oarNew = this.PurchaseOrderAttachmentList.AddNew();
					oarNew.PurchaseOrderId = PurchaseOrderId;
					oarNew.FileAttachmentId = fa.FileAttachmentId;
				}
			}
			// Clearing the field means a later save of the same object does not reconcile again
			// unless a new list is assigned.
			_UpdateAttachments = null;
		}
	
		/// <summary>
		/// Runs after the order row and all child lists are written, so the link rows are gone
		/// before their FileAttachment records are deleted one by one; the list is then emptied so
		/// no id is deleted twice.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave( SqlConnection cn)
		{
			foreach(int attachId in serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(attachId);
			}
			
			serverToDeleteAttachmentIds = new List<int>();
		}					
		
		/// <summary>
		/// Gathers this object's broken rules, then those of every child, one child list at a time
		/// in the same order as IsValid. Each child supplies its own full list, so rules broken
		/// further down are included. An object with nothing broken returns an empty list, not
		/// null.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			var rtn = new List<Csla.Validation.BrokenRule>();
			foreach(var br in this.BrokenRulesCollection)
			{
				rtn.Add(br);
			}
			
			foreach(var child in this.PurchaseOrderLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderReceiveLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderPaymentLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderReturnLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderUnstockLineList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderStickyList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			foreach(var child in this.PurchaseOrderAttachmentList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			
			return rtn;
		}
				
		
		
		
		
		/// <summary>
		/// Registers length limits for most string properties and digit limits for the decimal
		/// properties; the remarks fields and Custom1 to Custom5 get no length rule here.
		/// </summary>
		protected override void AddBusinessRules()
		{

			// The setters never store null, so these length rules see an empty string where a
			// caller wrote null.
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("OrderNumber",30));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorOrderNumber",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Carrier",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ContactName",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Phone",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorAddress1",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorAddress2",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorCity",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorState",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorCountry",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("VendorPostalCode",20));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToAddress1",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToAddress2",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToCity",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToState",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToCountry",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToPostalCode",20));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Tax1Name",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Tax2Name",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("PaymentMethod",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("ShipToCompanyName",255));

			// Money amounts, nullable ones such as OrderExtra included, use the pair 21, 5;
			// Tax1Rate and Tax2Rate use 10, 5 and ExchangeRate 20, 10.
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
				new CommonValidationRules.DecimalPrecisionArgs("AmountPaid",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentBalance",21,5));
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
				new CommonValidationRules.DecimalPrecisionArgs("AncillaryExpenses",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentSubtotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentTax1",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentTax2",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentExtra",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("PaymentTotal",21,5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision,
				new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate",20,10));
			// Called last, so rules a derived class adds are registered after all the rules above.
			DoAddCustomBusinessRules();
		}

		/// <summary>
		/// Empty hook for a derived class to register its own rules; it runs once per
		/// AddBusinessRules call.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		
		
		public bool NoNeedForSaving()
		{
			// Saving is skipped for an object with no changes, or when a loaded
			// version that is not the latest is being viewed. For example, with MaxVersion 5 and
			// Version 3 this returns true.
			return !this.IsDirty || (MaxVersion > 0 && this.Version != MaxVersion);
		}
		
		
		
		/// <summary>
		/// No per-property authorization rules are registered; access is decided by the
		/// Can...Object methods instead.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		
		/// <summary>
		/// Always true, so the add check in Save never throws unless a derived class overrides
		/// this.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		
		public virtual bool CanGetObject()
		{
			// Viewing needs the PUR_PurchaseOrder_View right of the current session's principal.
			return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PUR_PurchaseOrder_View);
		}
		
		
		public virtual bool CanDeleteObject()
		{
			// multi-condition example
			bool canDelete = true;
			// With _MaxVersion -1 the version test passes; otherwise only the latest version
			// passes. For example, _MaxVersion 5 with _Version 5 passes, while _Version 3 fails.
			canDelete = canDelete && (_MaxVersion == -1 || _MaxVersion == _Version);
			// The edit right, not a separate delete right, decides deletion.
			canDelete = canDelete && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PUR_PurchaseOrder_Edit);
			return canDelete;
		}

		
		
		public virtual bool CanEditObject()
		{
			// multi-condition example
			bool canEdit = true;
			// Same version test as CanDeleteObject, so an older version loaded through
			// SetToVersion cannot be saved, since Save throws when this returns false.
			canEdit = canEdit && (_MaxVersion == -1 || _MaxVersion == _Version);
			canEdit = canEdit && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PUR_PurchaseOrder_Edit);
			return canEdit;
		}
		
		
		/// <summary>
		/// Gives the CSLA base class the order id as this object's identity; an order not yet
		/// inserted returns 0.
		/// </summary>
		protected override object GetIdValue()
		{
			return _PurchaseOrderId;
		}
		
		/// <summary>
		/// Deletes by id without loading the order. Rights are checked on
		/// PurchaseOrder.SecurityInstance, and the data portal then calls DataPortal_Delete with a
		/// Criteria that holds only the id.
		/// </summary>
		public static void DeletePurchaseOrder(int id)
		{
			if(!PurchaseOrder.SecurityInstance.CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove PurchaseOrder");

			Csla.DataPortal.Delete(new Criteria(id));
		}
		

		/// <summary>
		/// The checks form one else-if chain, so an object that passes the delete or add check
		/// still has to pass CanEditObject; a new or deleted order therefore also needs the edit
		/// right and a passing version test.
		/// </summary>
		public override PurchaseOrder Save()
		{
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			else if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			else if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			// GenDoBeforeSave runs before base.Save, so the last-modifying user and whatever the
			// child hooks change are part of what the data portal receives.
			GenDoBeforeSave();
			try
			{
				// base.Save returns the saved object from the data portal, which can be a
				// different instance from this one, so the after-save hooks run on that returned
				// object.
				var entity = base.Save();
				entity.GenDoAfterSave();

				return entity;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaches the unsaved object to the exception so a caller can read its broken
				// rules, for example through GetFullBrokenRules; the bare throw keeps the original
				// stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Writes the modifying user straight into the field, bypassing PropertyHasChanged, then
		/// lets each child list prepare with this order as parent, and only then calls the derived
		/// DoBeforeSave.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			_LastModUserId = CurrentSession.LoggedInUserId;
			
			_PurchaseOrderLineList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderReceiveLineList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderPaymentLineList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderReturnLineList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderUnstockLineList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderStickyList.GenDoBeforeSave(this as PurchaseOrder);
			_PurchaseOrderAttachmentList.GenDoBeforeSave(this as PurchaseOrder);

			
			DoBeforeSave();
		}

		/// <summary>
		/// Mirrors GenDoBeforeSave: all child lists first, then the derived DoAfterSave.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			_PurchaseOrderLineList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderReceiveLineList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderPaymentLineList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderReturnLineList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderUnstockLineList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderStickyList.GenDoAfterSave(this as PurchaseOrder);
			_PurchaseOrderAttachmentList.GenDoAfterSave(this as PurchaseOrder);

			DoAfterSave();
		}

		/// <summary>
		/// Empty hooks for derived classes; DoBeforeSave runs after the before-save steps above and
		/// DoAfterSave after the child lists' after-save steps.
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
		/// <param name="source">source property values</param>
		public virtual void CloneFrom(PurchaseOrder source)
		{
			// Full copy that also runs DoCustomCloneFrom; the protected overload below does the
			// work.
			CloneFrom(source, true);
		}

		/// <summary>
		/// protected version that allows avoidance of the call to DoCustomCloneFrom (when used to clone versions)
		/// for performance.
		/// </summary>
		/// <param name="source">source object to copy from</param>
		/// <param name="doCustomCloneFrom">should call custom clonefrom or not</param>
		protected virtual void CloneFrom(PurchaseOrder source, bool doCustomCloneFrom)
		{
			// Fields are copied directly, so no per-field change notification fires. The order id,
			// timestamp, LastModUserId and LastModDttm are not copied: this instance keeps its own
			// id and concurrency stamp while taking the source's Version and MaxVersion.
			_OrderStatus = source._OrderStatus;
			_OrderNumber = source._OrderNumber;
			_VendorOrderNumber = source._VendorOrderNumber;
			_OrderDate = source._OrderDate;
			_VendorId = source._VendorId;
			_PaymentTermsId = source._PaymentTermsId;
			_Carrier = source._Carrier;
			_ContactName = source._ContactName;
			_Phone = source._Phone;
			_VendorAddress1 = source._VendorAddress1;
			_VendorAddress2 = source._VendorAddress2;
			_VendorCity = source._VendorCity;
			_VendorState = source._VendorState;
			_VendorCountry = source._VendorCountry;
			_VendorPostalCode = source._VendorPostalCode;
			_VendorAddressRemarks = source._VendorAddressRemarks;
			_VendorAddressType = source._VendorAddressType;
			_ShipToAddress1 = source._ShipToAddress1;
			_ShipToAddress2 = source._ShipToAddress2;
			_ShipToCity = source._ShipToCity;
			_ShipToState = source._ShipToState;
			_ShipToCountry = source._ShipToCountry;
			_ShipToPostalCode = source._ShipToPostalCode;
			_ShipToAddressRemarks = source._ShipToAddressRemarks;
			_ShipToAddressType = source._ShipToAddressType;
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
			_ReceiveRemarks = source._ReceiveRemarks;
			_PaymentMethod = source._PaymentMethod;
			_CalculatedDueDate = source._CalculatedDueDate;
			_DueDate = source._DueDate;
			_DatePaid = source._DatePaid;
			_AmountPaid = source._AmountPaid;
			_PaymentBalance = source._PaymentBalance;
			_PaymentRemarks = source._PaymentRemarks;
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
			_UnstockRemarks = source._UnstockRemarks;
			_Custom1 = source._Custom1;
			_Custom2 = source._Custom2;
			_Custom3 = source._Custom3;
			_Custom4 = source._Custom4;
			_Custom5 = source._Custom5;
			_TaxOnShipping = source._TaxOnShipping;
			_AncillaryExpenses = source._AncillaryExpenses;
			_AncillaryIsPercent = source._AncillaryIsPercent;
			_LocationId = source._LocationId;
			_PaymentSubtotal = source._PaymentSubtotal;
			_PaymentTax1 = source._PaymentTax1;
			_PaymentTax2 = source._PaymentTax2;
			_PaymentExtra = source._PaymentExtra;
			_PaymentTotal = source._PaymentTotal;
			_AutoInvoice = source._AutoInvoice;
			_IsFullWorkflow = source._IsFullWorkflow;
			_ShowShipping = source._ShowShipping;
			_ShipToCompanyName = source._ShipToCompanyName;
			_CurrencyId = source._CurrencyId;
			_ExchangeRate = source._ExchangeRate;
			_MaxVersion = source._MaxVersion;
			_Version = source._Version;
			// One MarkDirty stands in for the per-field notifications skipped above, so the copy
			// counts as changed and will be saved unless MarkAsClean is called.
			MarkDirty();
				
			// Each child list copies its rows from the matching list of the source.
			_PurchaseOrderLineList.CloneFrom(source._PurchaseOrderLineList);
			_PurchaseOrderReceiveLineList.CloneFrom(source._PurchaseOrderReceiveLineList);
			_PurchaseOrderPaymentLineList.CloneFrom(source._PurchaseOrderPaymentLineList);
			_PurchaseOrderReturnLineList.CloneFrom(source._PurchaseOrderReturnLineList);
			_PurchaseOrderUnstockLineList.CloneFrom(source._PurchaseOrderUnstockLineList);
			_PurchaseOrderStickyList.CloneFrom(source._PurchaseOrderStickyList);
			_PurchaseOrderAttachmentList.CloneFrom(source._PurchaseOrderAttachmentList);
			

			// SetToVersion passes false here and so skips DoCustomCloneFrom.
			if(doCustomCloneFrom)
				DoCustomCloneFrom(source);

			// Rules are checked once at the end because the direct field writes above did not
			// trigger them.
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Empty hook for a derived class to copy state it keeps outside the fields handled above.
		/// </summary>
		internal virtual void DoCustomCloneFrom(PurchaseOrder source)
		{
		}
		

		#endregion

		#region Default Object Management

		#region Object Initialization

		/// <summary>
		/// Add event handler for property change in derived class constructor if required
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			// Called from the constructor and again from OnDeserialized, so a handler returned by
			// a derived class is attached in both cases.
			var propChangeHandler = DoGetPropertyChangedEventHandler();
			if(propChangeHandler != null)
				this.PropertyChanged += propChangeHandler;
		}

		/// <summary>
		/// Override in derived class to provide property changed event handler function
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Default return is no event handler.
			return null;
		}

		#endregion

		#endregion

		#region Contained Objects Declaration & Management

		/// <summary>
		/// Eight bytes, the size of a SQL Server rowversion, matching the GetBytes call in
		/// ReadOwnData that copies up to 8 bytes into this array.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected string _OrderNumber = string.Empty;
		protected string _VendorOrderNumber = string.Empty;
		protected string _Carrier = string.Empty;
		protected string _ContactName = string.Empty;
		protected string _Phone = string.Empty;
		protected string _VendorAddress1 = string.Empty;
		protected string _VendorAddress2 = string.Empty;
		protected string _VendorCity = string.Empty;
		protected string _VendorState = string.Empty;
		protected string _VendorCountry = string.Empty;
		protected string _VendorPostalCode = string.Empty;
		protected string _VendorAddressRemarks = string.Empty;
		protected string _ShipToAddress1 = string.Empty;
		protected string _ShipToAddress2 = string.Empty;
		protected string _ShipToCity = string.Empty;
		protected string _ShipToState = string.Empty;
		protected string _ShipToCountry = string.Empty;
		protected string _ShipToPostalCode = string.Empty;
		protected string _ShipToAddressRemarks = string.Empty;
		protected string _OrderRemarks = string.Empty;
		protected string _Tax1Name = string.Empty;
		protected string _Tax2Name = string.Empty;
		protected string _ReceiveRemarks = string.Empty;
		protected string _PaymentMethod = string.Empty;
		protected string _PaymentRemarks = string.Empty;
		protected string _ReturnRemarks = string.Empty;
		protected string _UnstockRemarks = string.Empty;
		protected string _Custom1 = string.Empty;
		protected string _Custom2 = string.Empty;
		protected string _Custom3 = string.Empty;
		protected string _Custom4 = string.Empty;
		protected string _Custom5 = string.Empty;
		protected string _ShipToCompanyName = string.Empty;
		/// <summary>
		/// The value -1 means no version bound for CanEditObject and CanDeleteObject; CloneFrom
		/// copies it and ResetVersion restores it.
		/// </summary>
		protected int _MaxVersion = -1;
		/// <summary>
		/// Each child list is created empty by a field initializer, so it exists before the
		/// constructor body wires its parent and handler, and IsValid, IsDirty and the save paths
		/// can use it without a null check.
		/// </summary>
		protected PurchaseOrderLineList _PurchaseOrderLineList = PurchaseOrderLineList.NewPurchaseOrderLineList();
		protected PurchaseOrderReceiveLineList _PurchaseOrderReceiveLineList = PurchaseOrderReceiveLineList.NewPurchaseOrderReceiveLineList();
		protected PurchaseOrderPaymentLineList _PurchaseOrderPaymentLineList = PurchaseOrderPaymentLineList.NewPurchaseOrderPaymentLineList();
		protected PurchaseOrderReturnLineList _PurchaseOrderReturnLineList = PurchaseOrderReturnLineList.NewPurchaseOrderReturnLineList();
		protected PurchaseOrderUnstockLineList _PurchaseOrderUnstockLineList = PurchaseOrderUnstockLineList.NewPurchaseOrderUnstockLineList();
		protected PurchaseOrderStickyList _PurchaseOrderStickyList = PurchaseOrderStickyList.NewPurchaseOrderStickyList();
		protected PurchaseOrderAttachmentList _PurchaseOrderAttachmentList = PurchaseOrderAttachmentList.NewPurchaseOrderAttachmentList();
		/// <summary>
		/// Ids of FileAttachment records to delete after the current save;
		/// UpdateAttachmentsBeforeSave fills it and UpdateAttachmentsAfterSave empties it.
		/// </summary>
		private List<int> serverToDeleteAttachmentIds = new List<int>();
		#region Version Related

		/// <summary>
		/// Marks every row of every child list and then this object as dirty, so the next save
		/// writes the whole order rather than only what changed.
		/// </summary>
		public void MarkAsDirty()
		{
		foreach(var x in this.PurchaseOrderLineList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderReceiveLineList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderPaymentLineList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderReturnLineList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderUnstockLineList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderStickyList)
			x.MarkAsDirty();
		foreach(var x in this.PurchaseOrderAttachmentList)
			x.MarkAsDirty();
		this.MarkDirty();
		}

		// Mark as clean would be used after set to version, to prevent arbitrary secret saves
		public void MarkAsClean()
		{
		foreach(var x in this.PurchaseOrderLineList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderReceiveLineList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderPaymentLineList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderReturnLineList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderUnstockLineList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderStickyList)
			x.MarkAsClean();
		foreach(var x in this.PurchaseOrderAttachmentList)
			x.MarkAsClean();
			// The flag is true only while MarkClean runs, so an OnUnknownPropertyChanged raised
			// during cleaning is dropped by the override below and bound views are not told about
			// it.
			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		private bool suppressUnknowPropertyChanged = false;
		/// <summary>
		/// Passes the notification on except while MarkAsClean has the suppression flag set.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			if(!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}
		#endregion
		/// <summary>
		/// Constructor, specifically sets the business rules up
		/// as well as default values for new objects and object factory
		/// generated fields.
		/// </summary>
		protected GenPurchaseOrder()
		{
			// set defaults for new objects here
			SetStaticDefaultValues();

			// SetStaticDefaultValues, AddPropertyChangedHandler and the list handler hooks are
			// virtual and run here, before any derived constructor body, so overrides must not
			// depend on fields a derived constructor sets.
			AddPropertyChangedHandler();

			// set contained collection parents and wire up optional list changed event handlers
			PurchaseOrderLineList.ParentPurchaseOrder = this as PurchaseOrder;
			// Each list gets this order as parent before its optional handler is attached.
			var listChanged = DoPurchaseOrderLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderLineList.ListChanged += listChanged;
			PurchaseOrderReceiveLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderReceiveLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderReceiveLineList.ListChanged += listChanged;
			PurchaseOrderPaymentLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderPaymentLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderPaymentLineList.ListChanged += listChanged;
			PurchaseOrderReturnLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderReturnLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderReturnLineList.ListChanged += listChanged;
			PurchaseOrderUnstockLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderUnstockLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderUnstockLineList.ListChanged += listChanged;
			PurchaseOrderStickyList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderStickyListChangedHandler();
			if(listChanged != null)
				PurchaseOrderStickyList.ListChanged += listChanged;
			PurchaseOrderAttachmentList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderAttachmentListChangedHandler();
			if(listChanged != null)
				PurchaseOrderAttachmentList.ListChanged += listChanged;
			
			// Rules are checked on the default values so a new order starts with its broken rules
			// already known.
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Serializtion Callback Method to restore event handlers
		/// </summary>
		/// <param name="context">Serialization Context</param>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Deserialization runs no constructor, so this repeats the constructor's wiring: the
            // property-changed handler, each list's parent and each optional list handler.
            AddPropertyChangedHandler();
            PurchaseOrderLineList.ParentPurchaseOrder = this as PurchaseOrder;
			var listChanged = DoPurchaseOrderLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderLineList.ListChanged += listChanged;
            PurchaseOrderReceiveLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderReceiveLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderReceiveLineList.ListChanged += listChanged;
            PurchaseOrderPaymentLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderPaymentLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderPaymentLineList.ListChanged += listChanged;
            PurchaseOrderReturnLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderReturnLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderReturnLineList.ListChanged += listChanged;
            PurchaseOrderUnstockLineList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderUnstockLineListChangedHandler();
			if(listChanged != null)
				PurchaseOrderUnstockLineList.ListChanged += listChanged;
            PurchaseOrderStickyList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderStickyListChangedHandler();
			if(listChanged != null)
				PurchaseOrderStickyList.ListChanged += listChanged;
            PurchaseOrderAttachmentList.ParentPurchaseOrder = this as PurchaseOrder;
			listChanged = DoPurchaseOrderAttachmentListChangedHandler();
			if(listChanged != null)
				PurchaseOrderAttachmentList.ListChanged += listChanged;
        }
		/// <summary>
		/// Called by the constructor to define initial values
		/// for the properties of a new object instance.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// Defaults for a new order, written to fields without PropertyHasChanged: the payment
			// amounts start at zero, the three workflow flags at true and ExchangeRate at 1.00.
			_TaxOnShipping = false;
			_AncillaryIsPercent = false;
			_PaymentSubtotal = (decimal)0.00;
			_PaymentTax1 = (decimal)0.00;
			_PaymentTax2 = (decimal)0.00;
			_PaymentTotal = (decimal)0.00;
			_AutoInvoice = true;
			_IsFullWorkflow = true;
			_ShowShipping = true;
			_ShipToCompanyName = "";
			_ExchangeRate = (decimal)1.00;
		}
		
		/// <summary>
		/// Loads the requested version of this object and copies its values,
		/// including the child collections, into this instance.
		/// </summary>
		/// <param name="version">Version to set to</param>
		/// <param name="maxVersion">Highest version of the object</param>
		public void SetToVersion(int version, int maxVersion)
		{
			// Loads the stored version with this order's id and copies it in without
			// DoCustomCloneFrom; CloneFrom leaves the object dirty, which MarkAsClean can undo. If
			// the loaded copy carries Version 3 and MaxVersion 5, CanEditObject is false and
			// NoNeedForSaving is true.
			var source = PurchaseOrder.GetPurchaseOrder(_PurchaseOrderId, version, maxVersion);
			CloneFrom(source, false);
		}
		
		/// <summary>
		/// Sets the Version of the object back to non versioned
		/// (so it saves as a new document). This also resets the
		/// child and grand child object versions.
		/// </summary>
		public void ResetVersion()
		{
			// Version 0 and MaxVersion -1 make the version test in CanEditObject and
			// CanDeleteObject pass and make the MaxVersion > 0 part of NoNeedForSaving false. The
			// child lists named below reset their own versions.
			_Version = 0;
			_MaxVersion = -1;
			_PurchaseOrderLineList.ResetVersion();
			_PurchaseOrderReceiveLineList.ResetVersion();
			_PurchaseOrderPaymentLineList.ResetVersion();
			_PurchaseOrderReturnLineList.ResetVersion();
			_PurchaseOrderUnstockLineList.ResetVersion();
			_PurchaseOrderStickyList.ResetVersion();
		}

		#endregion
	
		#region Data Access

		/// <summary>
		/// Static logger for the PurchaseOrder type, shared by all instances.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(PurchaseOrder));		
		
		/// <summary>
		/// Virtual so a derived class can supply its own parser; the fetch, insert, update and
		/// delete wrappers use it to turn a SqlException into the exception they throw.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		
		
		/// <summary>
		/// Runs on the server side before the order row is written, inside the same data portal
		/// call and transaction scope as the insert or update.
		/// </summary>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
			UpdateAttachmentsBeforeSave(cn);
		}

		/// <summary>
		/// Runs after the order row and every child list have been saved.
		/// </summary>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
		UpdateAttachmentsAfterSave(cn);
		}

		#region Create

		/// <summary>
		/// Fetch and delete criteria: the order id plus an optional version. CriteriaBase receives
		/// typeof(PurchaseOrder) so the data portal creates a PurchaseOrder to serve the call.
		/// </summary>
		[Serializable]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id = default(int);
            /// <summary>
            /// Criteria identifier, the id of the purchase order.
            /// </summary>
			public int Id
			{
				get { return _id; }
				
			}
			
			
			
			protected int _version = -1; //-1 is base Version
			/// <summary>
			/// Criteria version, generated by Criteria caller
			/// -1 is the base version. This
			/// is typically contained in all criteria specifications.
			/// </summary>
			public int Version
			{
				get { return _version; }
				
			}
			
			/// <summary>
			/// Used by both delete paths; the version stays -1.
			/// </summary>
			public Criteria(int id)
				: base(typeof(PurchaseOrder))
			{
				_id = id;
			}
			
			/// <summary>
			/// Names a specific version for a fetch; 0 or less behaves like the id-only
			/// constructor.
			/// </summary>
			public Criteria(int id, int version)
				: base(typeof(PurchaseOrder))
			{
				_id = id;
				_version = version;
			}
		}

		
		/// <summary>
		/// RunLocal makes CSLA run DataPortal_Create in the calling process; it only applies
		/// DoSetDefaultValues on top of the constructor's defaults and rechecks rules.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// set default values - clean and isnew
			DoSetDefaultValues();
			
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Method called before first save and after ctor and static default values
		/// called from DF_Create
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		
		#endregion

		#region Fetch

		
		/// <summary>
		/// Runs the body, converts failures, then checks all rules, because ReadOwnData fills
		/// fields without running any rule.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
				
			}
			catch (Exception ex)
			{
				// A ServerReturnedException passes unchanged, a SqlException becomes whatever the
				// SqlErrorParser builds for this object, and any other exception is wrapped in a
				// ServerReturnedException with the same message and the original as inner
				// exception.
				if (ex is ServerReturnedException)
					throw;

				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

				else
					throw new ServerReturnedException(ex.Message, ex);
			}

			this.ValidationRules.CheckRules();

			
		}
		
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// The connection comes from ConnectionManager and is released when the manager is
			// disposed at the end of the using block; the overload taking a connection can also be
			// called with one already open.
			using (var manager = ConnectionManager.GetManager())
			{
				SqlConnection cn = manager.Connection;
				DataPortal_FetchBody(criteria, cn);
		   }
		}    
		

		
		/// <summary>
		/// Copies the current reader row into the fields by column name, bypassing the setters; the
		/// reader must already be positioned on the order row.
		/// </summary>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_PurchaseOrderId = dr.GetInt32("PurchaseOrderId");
							// Reads up to 8 bytes of the rowversion into the existing _Timestamp
							// array.
							dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
							_Version = dr.GetInt32("Version");
							_LastModUserId = dr.GetInt32("LastModUserId");
							_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
							_OrderStatus = dr.GetInt32("OrderStatus");
							_OrderNumber = dr.GetString("OrderNumber");
							_VendorOrderNumber = dr.GetString("VendorOrderNumber");
							_OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
							_VendorId = dr.GetInt32("VendorId");
							_PaymentTermsId = dr.GetNullableInt32("PaymentTermsId");
							_Carrier = dr.GetString("Carrier");
							_ContactName = dr.GetString("ContactName");
							_Phone = dr.GetString("Phone");
							_VendorAddress1 = dr.GetString("VendorAddress1");
							_VendorAddress2 = dr.GetString("VendorAddress2");
							_VendorCity = dr.GetString("VendorCity");
							_VendorState = dr.GetString("VendorState");
							_VendorCountry = dr.GetString("VendorCountry");
							_VendorPostalCode = dr.GetString("VendorPostalCode");
							_VendorAddressRemarks = dr.GetString("VendorAddressRemarks");
							_VendorAddressType = dr.GetNullableInt32("VendorAddressType");
							_ShipToAddress1 = dr.GetString("ShipToAddress1");
							_ShipToAddress2 = dr.GetString("ShipToAddress2");
							_ShipToCity = dr.GetString("ShipToCity");
							_ShipToState = dr.GetString("ShipToState");
							_ShipToCountry = dr.GetString("ShipToCountry");
							_ShipToPostalCode = dr.GetString("ShipToPostalCode");
							_ShipToAddressRemarks = dr.GetString("ShipToAddressRemarks");
							_ShipToAddressType = dr.GetNullableInt32("ShipToAddressType");
							// Each nullable date field is assigned a new SmartDate here, so after
							// a fetch HasValue is true for all four.
							_RequestShipDate = new SmartDate(dr.GetDateTime("RequestShipDate"));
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
							_ReceiveRemarks = dr.GetString("ReceiveRemarks");
							_PaymentMethod = dr.GetString("PaymentMethod");
							_CalculatedDueDate = dr.GetBoolean("CalculatedDueDate");
							_DueDate = new SmartDate(dr.GetDateTime("DueDate"));
							_DatePaid = new SmartDate(dr.GetDateTime("DatePaid"));
							_AmountPaid = dr.GetDecimal("AmountPaid");
							_PaymentBalance = dr.GetDecimal("PaymentBalance");
							_PaymentRemarks = dr.GetString("PaymentRemarks");
							_ReturnRemarks = dr.GetString("ReturnRemarks");
							_ReturnDate = new SmartDate(dr.GetDateTime("ReturnDate"));
							_ReturnSubTotal = dr.GetDecimal("ReturnSubTotal");
							_ReturnTax1 = dr.GetDecimal("ReturnTax1");
							_ReturnTax2 = dr.GetDecimal("ReturnTax2");
							_ReturnExtra = dr.GetNullableDecimal("ReturnExtra");
							_ReturnTotal = dr.GetDecimal("ReturnTotal");
							_ReturnFee = dr.GetDecimal("ReturnFee");
							_ReturnRefunded = dr.GetDecimal("ReturnRefunded");
							_ReturnCredit = dr.GetDecimal("ReturnCredit");
							_UnstockRemarks = dr.GetString("UnstockRemarks");
							_Custom1 = dr.GetString("Custom1");
							_Custom2 = dr.GetString("Custom2");
							_Custom3 = dr.GetString("Custom3");
							_Custom4 = dr.GetString("Custom4");
							_Custom5 = dr.GetString("Custom5");
							_TaxOnShipping = dr.GetBoolean("TaxOnShipping");
							_AncillaryExpenses = dr.GetNullableDecimal("AncillaryExpenses");
							_AncillaryIsPercent = dr.GetBoolean("AncillaryIsPercent");
							_LocationId = dr.GetNullableInt32("LocationId");
							_PaymentSubtotal = dr.GetDecimal("PaymentSubtotal");
							_PaymentTax1 = dr.GetDecimal("PaymentTax1");
							_PaymentTax2 = dr.GetDecimal("PaymentTax2");
							_PaymentExtra = dr.GetNullableDecimal("PaymentExtra");
							_PaymentTotal = dr.GetDecimal("PaymentTotal");
							_AutoInvoice = dr.GetBoolean("AutoInvoice");
							_IsFullWorkflow = dr.GetBoolean("IsFullWorkflow");
							_ShowShipping = dr.GetBoolean("ShowShipping");
							_ShipToCompanyName = dr.GetString("ShipToCompanyName");
							_CurrencyId = dr.GetInt32("CurrencyId");
							_ExchangeRate = dr.GetDecimal("ExchangeRate");
			}
		
		/// <summary>
		/// Runs PO_PurchaseOrder_Retrieve and reads its result sets strictly in order: the order
		/// row, then the line, receive, payment, return, unstock, sticky and attachment lists. The
		/// procedure's output order must match, since each NextResult only moves to the next set.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			
		   using (var cmd = cn.CreateCommand())
		   {
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "PO_PurchaseOrder_Retrieve";
				cmd.Parameters.AddWithValue("@PurchaseOrderId", criteria.Id);
				// Example: Criteria(7) keeps version -1 and sends only @PurchaseOrderId, while
				// Criteria(7, 3) also sends @Version 3.
				if (criteria.Version > 0)
					   cmd.Parameters.AddWithValue("@Version", criteria.Version);
				using (var dr = new NullableDataReader(cmd.ExecuteReader()))
			  	{
					// ReadOwnData reads the row this Read moves to.
					dr.Read();
					ReadOwnData(dr); // reads own stuff
					dr.NextResult();
					_PurchaseOrderLineList.Fetch(dr);
					// The parent is assigned again after each Fetch, so the filled list points at
					// this order.
					_PurchaseOrderLineList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderReceiveLineList.Fetch(dr);
					_PurchaseOrderReceiveLineList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderPaymentLineList.Fetch(dr);
					_PurchaseOrderPaymentLineList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderReturnLineList.Fetch(dr);
					_PurchaseOrderReturnLineList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderUnstockLineList.Fetch(dr);
					_PurchaseOrderUnstockLineList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderStickyList.Fetch(dr);
					_PurchaseOrderStickyList.ParentPurchaseOrder = this as PurchaseOrder;
					dr.NextResult();
					_PurchaseOrderAttachmentList.Fetch(dr);
					_PurchaseOrderAttachmentList.ParentPurchaseOrder = this as PurchaseOrder;
				}
		   }
		}
		#endregion

		#region Insert

		/// <summary>
		/// The insert runs inside a System.Transactions scope, so database work done through it for
		/// the order row and its child lists commits or rolls back together.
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
				// Same exception mapping as in DataPortal_Fetch.
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			using (var manager = ConnectionManager.GetManager())
			{
				SqlConnection cn = manager.Connection;
				DataPortal_InsertBody(cn);
		   }
		}

		/// <summary>
		/// Attachments are reconciled first so the added and removed link rows are in the
		/// attachment list before it is saved. The order row is then inserted and the child lists
		/// saved with this order. The dropped FileAttachment records are deleted last.
		/// </summary>
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				  cmd.CommandText = "PO_PurchaseOrder_Create";
							cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
							  // Each parameter is paired with a UsageTracker.QueueUpField call
							  // that receives the procedure name, the parameter name and the
							  // property value.
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@LastModUserId", LastModUserId);
							cmd.Parameters.AddWithValue("@OrderStatus", _OrderStatus);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderStatus", OrderStatus);
							cmd.Parameters.AddWithValue("@OrderNumber", _OrderNumber);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderNumber", OrderNumber);
							cmd.Parameters.AddWithValue("@VendorOrderNumber", _VendorOrderNumber);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorOrderNumber", VendorOrderNumber);
							// OrderDate is a plain SmartDate and is always sent as its DBValue.
							cmd.Parameters.AddWithValue("@OrderDate", _OrderDate.DBValue);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderDate", OrderDate);
							cmd.Parameters.AddWithValue("@VendorId", _VendorId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorId", VendorId);
							cmd.Parameters.AddWithValue("@PaymentTermsId", _PaymentTermsId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentTermsId", PaymentTermsId);
							cmd.Parameters.AddWithValue("@Carrier", _Carrier);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Carrier", Carrier);
							cmd.Parameters.AddWithValue("@ContactName", _ContactName);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ContactName", ContactName);
							cmd.Parameters.AddWithValue("@Phone", _Phone);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Phone", Phone);
							cmd.Parameters.AddWithValue("@VendorAddress1", _VendorAddress1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorAddress1", VendorAddress1);
							cmd.Parameters.AddWithValue("@VendorAddress2", _VendorAddress2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorAddress2", VendorAddress2);
							cmd.Parameters.AddWithValue("@VendorCity", _VendorCity);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorCity", VendorCity);
							cmd.Parameters.AddWithValue("@VendorState", _VendorState);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorState", VendorState);
							cmd.Parameters.AddWithValue("@VendorCountry", _VendorCountry);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorCountry", VendorCountry);
							cmd.Parameters.AddWithValue("@VendorPostalCode", _VendorPostalCode);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorPostalCode", VendorPostalCode);
							cmd.Parameters.AddWithValue("@VendorAddressRemarks", _VendorAddressRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorAddressRemarks", VendorAddressRemarks);
							cmd.Parameters.AddWithValue("@VendorAddressType", _VendorAddressType);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@VendorAddressType", VendorAddressType);
							cmd.Parameters.AddWithValue("@ShipToAddress1", _ShipToAddress1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToAddress1", ShipToAddress1);
							cmd.Parameters.AddWithValue("@ShipToAddress2", _ShipToAddress2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToAddress2", ShipToAddress2);
							cmd.Parameters.AddWithValue("@ShipToCity", _ShipToCity);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToCity", ShipToCity);
							cmd.Parameters.AddWithValue("@ShipToState", _ShipToState);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToState", ShipToState);
							cmd.Parameters.AddWithValue("@ShipToCountry", _ShipToCountry);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToCountry", ShipToCountry);
							cmd.Parameters.AddWithValue("@ShipToPostalCode", _ShipToPostalCode);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToPostalCode", ShipToPostalCode);
							cmd.Parameters.AddWithValue("@ShipToAddressRemarks", _ShipToAddressRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToAddressRemarks", ShipToAddressRemarks);
							cmd.Parameters.AddWithValue("@ShipToAddressType", _ShipToAddressType);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToAddressType", ShipToAddressType);
							// Nullable dates send the SmartDate's DBValue when set and null when
							// not.
							cmd.Parameters.AddWithValue("@RequestShipDate", _RequestShipDate.HasValue ? _RequestShipDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@RequestShipDate", RequestShipDate);
							cmd.Parameters.AddWithValue("@OrderTaxCodeId", _OrderTaxCodeId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderTaxCodeId", OrderTaxCodeId);
							cmd.Parameters.AddWithValue("@OrderRemarks", _OrderRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderRemarks", OrderRemarks);
							cmd.Parameters.AddWithValue("@OrderSubTotal", _OrderSubTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderSubTotal", OrderSubTotal);
							cmd.Parameters.AddWithValue("@OrderTax1", _OrderTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderTax1", OrderTax1);
							cmd.Parameters.AddWithValue("@OrderTax2", _OrderTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderTax2", OrderTax2);
							cmd.Parameters.AddWithValue("@OrderExtra", _OrderExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderExtra", OrderExtra);
							cmd.Parameters.AddWithValue("@OrderTotal", _OrderTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@OrderTotal", OrderTotal);
							cmd.Parameters.AddWithValue("@Tax1Rate", _Tax1Rate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Tax1Rate", Tax1Rate);
							cmd.Parameters.AddWithValue("@Tax2Rate", _Tax2Rate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Tax2Rate", Tax2Rate);
							cmd.Parameters.AddWithValue("@CalculateTax2OnTax1", _CalculateTax2OnTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@CalculateTax2OnTax1", CalculateTax2OnTax1);
							cmd.Parameters.AddWithValue("@Tax1Name", _Tax1Name);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Tax1Name", Tax1Name);
							cmd.Parameters.AddWithValue("@Tax2Name", _Tax2Name);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Tax2Name", Tax2Name);
							cmd.Parameters.AddWithValue("@ReceiveRemarks", _ReceiveRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReceiveRemarks", ReceiveRemarks);
							cmd.Parameters.AddWithValue("@PaymentMethod", _PaymentMethod);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentMethod", PaymentMethod);
							cmd.Parameters.AddWithValue("@CalculatedDueDate", _CalculatedDueDate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@CalculatedDueDate", CalculatedDueDate);
							cmd.Parameters.AddWithValue("@DueDate", _DueDate.HasValue ? _DueDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@DueDate", DueDate);
							cmd.Parameters.AddWithValue("@DatePaid", _DatePaid.HasValue ? _DatePaid.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@DatePaid", DatePaid);
							cmd.Parameters.AddWithValue("@AmountPaid", _AmountPaid);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@AmountPaid", AmountPaid);
							cmd.Parameters.AddWithValue("@PaymentBalance", _PaymentBalance);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentBalance", PaymentBalance);
							cmd.Parameters.AddWithValue("@PaymentRemarks", _PaymentRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentRemarks", PaymentRemarks);
							cmd.Parameters.AddWithValue("@ReturnRemarks", _ReturnRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnRemarks", ReturnRemarks);
							cmd.Parameters.AddWithValue("@ReturnDate", _ReturnDate.HasValue ? _ReturnDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnDate", ReturnDate);
							cmd.Parameters.AddWithValue("@ReturnSubTotal", _ReturnSubTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnSubTotal", ReturnSubTotal);
							cmd.Parameters.AddWithValue("@ReturnTax1", _ReturnTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnTax1", ReturnTax1);
							cmd.Parameters.AddWithValue("@ReturnTax2", _ReturnTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnTax2", ReturnTax2);
							cmd.Parameters.AddWithValue("@ReturnExtra", _ReturnExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnExtra", ReturnExtra);
							cmd.Parameters.AddWithValue("@ReturnTotal", _ReturnTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnTotal", ReturnTotal);
							cmd.Parameters.AddWithValue("@ReturnFee", _ReturnFee);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnFee", ReturnFee);
							cmd.Parameters.AddWithValue("@ReturnRefunded", _ReturnRefunded);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnRefunded", ReturnRefunded);
							cmd.Parameters.AddWithValue("@ReturnCredit", _ReturnCredit);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ReturnCredit", ReturnCredit);
							cmd.Parameters.AddWithValue("@UnstockRemarks", _UnstockRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@UnstockRemarks", UnstockRemarks);
							cmd.Parameters.AddWithValue("@Custom1", _Custom1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Custom1", Custom1);
							cmd.Parameters.AddWithValue("@Custom2", _Custom2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Custom2", Custom2);
							cmd.Parameters.AddWithValue("@Custom3", _Custom3);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Custom3", Custom3);
							cmd.Parameters.AddWithValue("@Custom4", _Custom4);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Custom4", Custom4);
							cmd.Parameters.AddWithValue("@Custom5", _Custom5);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@Custom5", Custom5);
							cmd.Parameters.AddWithValue("@TaxOnShipping", _TaxOnShipping);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@TaxOnShipping", TaxOnShipping);
							cmd.Parameters.AddWithValue("@AncillaryExpenses", _AncillaryExpenses);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@AncillaryExpenses", AncillaryExpenses);
							cmd.Parameters.AddWithValue("@AncillaryIsPercent", _AncillaryIsPercent);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@AncillaryIsPercent", AncillaryIsPercent);
							cmd.Parameters.AddWithValue("@LocationId", _LocationId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@LocationId", LocationId);
							cmd.Parameters.AddWithValue("@PaymentSubtotal", _PaymentSubtotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentSubtotal", PaymentSubtotal);
							cmd.Parameters.AddWithValue("@PaymentTax1", _PaymentTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentTax1", PaymentTax1);
							cmd.Parameters.AddWithValue("@PaymentTax2", _PaymentTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentTax2", PaymentTax2);
							cmd.Parameters.AddWithValue("@PaymentExtra", _PaymentExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentExtra", PaymentExtra);
							cmd.Parameters.AddWithValue("@PaymentTotal", _PaymentTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@PaymentTotal", PaymentTotal);
							cmd.Parameters.AddWithValue("@AutoInvoice", _AutoInvoice);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@AutoInvoice", AutoInvoice);
							cmd.Parameters.AddWithValue("@IsFullWorkflow", _IsFullWorkflow);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@IsFullWorkflow", IsFullWorkflow);
							cmd.Parameters.AddWithValue("@ShowShipping", _ShowShipping);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShowShipping", ShowShipping);
							cmd.Parameters.AddWithValue("@ShipToCompanyName", _ShipToCompanyName);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ShipToCompanyName", ShipToCompanyName);
							cmd.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@CurrencyId", CurrencyId);
							cmd.Parameters.AddWithValue("@ExchangeRate", _ExchangeRate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Create", "@ExchangeRate", ExchangeRate);
				// Four output parameters return what the database produced for the new row.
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
				// The new id, rowversion, modification time and version replace the local values,
				// so the object matches the stored row without a refetch.
				cmd.ExecuteNonQuery();
				_PurchaseOrderId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			
			// Child lists are saved after _PurchaseOrderId holds the new id, on the same
			// connection, each receiving this order as parent.
			PurchaseOrderLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderReceiveLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderPaymentLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderReturnLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderUnstockLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderStickyList.Update(this as PurchaseOrder, cn);
			PurchaseOrderAttachmentList.Update(this as PurchaseOrder, cn);

			DoAfterSaveServer(cn);
		}

		#endregion

		#region Update

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Unlike fetch, insert and delete, update also lets a DataPortalException through
				// unchanged, so it reaches the caller as raised rather than wrapped.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			using (var manager = ConnectionManager.GetManager())
			{
				SqlConnection cn = manager.Connection;
				DataPortal_UpdateBody(cn);
		   }
		}

		
		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				  cmd.CommandText = "PO_PurchaseOrder_Update";
							cmd.Parameters.AddWithValue("@PurchaseOrderId", _PurchaseOrderId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PurchaseOrderId", PurchaseOrderId);
							// The timestamp from the fetch or the last save is sent back with the
							// update; after success it is replaced by @newTimestamp.
							cmd.Parameters.AddWithValue("@Timestamp", _Timestamp);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Timestamp", Timestamp);
							cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@LastModUserId", LastModUserId);
							cmd.Parameters.AddWithValue("@OrderStatus", _OrderStatus);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderStatus", OrderStatus);
							cmd.Parameters.AddWithValue("@OrderNumber", _OrderNumber);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderNumber", OrderNumber);
							cmd.Parameters.AddWithValue("@VendorOrderNumber", _VendorOrderNumber);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorOrderNumber", VendorOrderNumber);
							cmd.Parameters.AddWithValue("@OrderDate", _OrderDate.DBValue);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderDate", OrderDate);
							cmd.Parameters.AddWithValue("@VendorId", _VendorId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorId", VendorId);
							cmd.Parameters.AddWithValue("@PaymentTermsId", _PaymentTermsId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentTermsId", PaymentTermsId);
							cmd.Parameters.AddWithValue("@Carrier", _Carrier);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Carrier", Carrier);
							cmd.Parameters.AddWithValue("@ContactName", _ContactName);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ContactName", ContactName);
							cmd.Parameters.AddWithValue("@Phone", _Phone);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Phone", Phone);
							cmd.Parameters.AddWithValue("@VendorAddress1", _VendorAddress1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorAddress1", VendorAddress1);
							cmd.Parameters.AddWithValue("@VendorAddress2", _VendorAddress2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorAddress2", VendorAddress2);
							cmd.Parameters.AddWithValue("@VendorCity", _VendorCity);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorCity", VendorCity);
							cmd.Parameters.AddWithValue("@VendorState", _VendorState);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorState", VendorState);
							cmd.Parameters.AddWithValue("@VendorCountry", _VendorCountry);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorCountry", VendorCountry);
							cmd.Parameters.AddWithValue("@VendorPostalCode", _VendorPostalCode);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorPostalCode", VendorPostalCode);
							cmd.Parameters.AddWithValue("@VendorAddressRemarks", _VendorAddressRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorAddressRemarks", VendorAddressRemarks);
							cmd.Parameters.AddWithValue("@VendorAddressType", _VendorAddressType);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@VendorAddressType", VendorAddressType);
							cmd.Parameters.AddWithValue("@ShipToAddress1", _ShipToAddress1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToAddress1", ShipToAddress1);
							cmd.Parameters.AddWithValue("@ShipToAddress2", _ShipToAddress2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToAddress2", ShipToAddress2);
							cmd.Parameters.AddWithValue("@ShipToCity", _ShipToCity);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToCity", ShipToCity);
							cmd.Parameters.AddWithValue("@ShipToState", _ShipToState);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToState", ShipToState);
							cmd.Parameters.AddWithValue("@ShipToCountry", _ShipToCountry);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToCountry", ShipToCountry);
							cmd.Parameters.AddWithValue("@ShipToPostalCode", _ShipToPostalCode);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToPostalCode", ShipToPostalCode);
							cmd.Parameters.AddWithValue("@ShipToAddressRemarks", _ShipToAddressRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToAddressRemarks", ShipToAddressRemarks);
							cmd.Parameters.AddWithValue("@ShipToAddressType", _ShipToAddressType);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToAddressType", ShipToAddressType);
							cmd.Parameters.AddWithValue("@RequestShipDate", _RequestShipDate.HasValue ? _RequestShipDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@RequestShipDate", RequestShipDate);
							cmd.Parameters.AddWithValue("@OrderTaxCodeId", _OrderTaxCodeId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderTaxCodeId", OrderTaxCodeId);
							cmd.Parameters.AddWithValue("@OrderRemarks", _OrderRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderRemarks", OrderRemarks);
							cmd.Parameters.AddWithValue("@OrderSubTotal", _OrderSubTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderSubTotal", OrderSubTotal);
							cmd.Parameters.AddWithValue("@OrderTax1", _OrderTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderTax1", OrderTax1);
							cmd.Parameters.AddWithValue("@OrderTax2", _OrderTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderTax2", OrderTax2);
							cmd.Parameters.AddWithValue("@OrderExtra", _OrderExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderExtra", OrderExtra);
							cmd.Parameters.AddWithValue("@OrderTotal", _OrderTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@OrderTotal", OrderTotal);
							cmd.Parameters.AddWithValue("@Tax1Rate", _Tax1Rate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Tax1Rate", Tax1Rate);
							cmd.Parameters.AddWithValue("@Tax2Rate", _Tax2Rate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Tax2Rate", Tax2Rate);
							cmd.Parameters.AddWithValue("@CalculateTax2OnTax1", _CalculateTax2OnTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@CalculateTax2OnTax1", CalculateTax2OnTax1);
							cmd.Parameters.AddWithValue("@Tax1Name", _Tax1Name);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Tax1Name", Tax1Name);
							cmd.Parameters.AddWithValue("@Tax2Name", _Tax2Name);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Tax2Name", Tax2Name);
							cmd.Parameters.AddWithValue("@ReceiveRemarks", _ReceiveRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReceiveRemarks", ReceiveRemarks);
							cmd.Parameters.AddWithValue("@PaymentMethod", _PaymentMethod);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentMethod", PaymentMethod);
							cmd.Parameters.AddWithValue("@CalculatedDueDate", _CalculatedDueDate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@CalculatedDueDate", CalculatedDueDate);
							cmd.Parameters.AddWithValue("@DueDate", _DueDate.HasValue ? _DueDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@DueDate", DueDate);
							cmd.Parameters.AddWithValue("@DatePaid", _DatePaid.HasValue ? _DatePaid.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@DatePaid", DatePaid);
							cmd.Parameters.AddWithValue("@AmountPaid", _AmountPaid);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@AmountPaid", AmountPaid);
							cmd.Parameters.AddWithValue("@PaymentBalance", _PaymentBalance);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentBalance", PaymentBalance);
							cmd.Parameters.AddWithValue("@PaymentRemarks", _PaymentRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentRemarks", PaymentRemarks);
							cmd.Parameters.AddWithValue("@ReturnRemarks", _ReturnRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnRemarks", ReturnRemarks);
							cmd.Parameters.AddWithValue("@ReturnDate", _ReturnDate.HasValue ? _ReturnDate.Value.DBValue : null);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnDate", ReturnDate);
							cmd.Parameters.AddWithValue("@ReturnSubTotal", _ReturnSubTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnSubTotal", ReturnSubTotal);
							cmd.Parameters.AddWithValue("@ReturnTax1", _ReturnTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnTax1", ReturnTax1);
							cmd.Parameters.AddWithValue("@ReturnTax2", _ReturnTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnTax2", ReturnTax2);
							cmd.Parameters.AddWithValue("@ReturnExtra", _ReturnExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnExtra", ReturnExtra);
							cmd.Parameters.AddWithValue("@ReturnTotal", _ReturnTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnTotal", ReturnTotal);
							cmd.Parameters.AddWithValue("@ReturnFee", _ReturnFee);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnFee", ReturnFee);
							cmd.Parameters.AddWithValue("@ReturnRefunded", _ReturnRefunded);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnRefunded", ReturnRefunded);
							cmd.Parameters.AddWithValue("@ReturnCredit", _ReturnCredit);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ReturnCredit", ReturnCredit);
							cmd.Parameters.AddWithValue("@UnstockRemarks", _UnstockRemarks);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@UnstockRemarks", UnstockRemarks);
							cmd.Parameters.AddWithValue("@Custom1", _Custom1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Custom1", Custom1);
							cmd.Parameters.AddWithValue("@Custom2", _Custom2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Custom2", Custom2);
							cmd.Parameters.AddWithValue("@Custom3", _Custom3);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Custom3", Custom3);
							cmd.Parameters.AddWithValue("@Custom4", _Custom4);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Custom4", Custom4);
							cmd.Parameters.AddWithValue("@Custom5", _Custom5);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@Custom5", Custom5);
							cmd.Parameters.AddWithValue("@TaxOnShipping", _TaxOnShipping);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@TaxOnShipping", TaxOnShipping);
							cmd.Parameters.AddWithValue("@AncillaryExpenses", _AncillaryExpenses);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@AncillaryExpenses", AncillaryExpenses);
							cmd.Parameters.AddWithValue("@AncillaryIsPercent", _AncillaryIsPercent);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@AncillaryIsPercent", AncillaryIsPercent);
							cmd.Parameters.AddWithValue("@LocationId", _LocationId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@LocationId", LocationId);
							cmd.Parameters.AddWithValue("@PaymentSubtotal", _PaymentSubtotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentSubtotal", PaymentSubtotal);
							cmd.Parameters.AddWithValue("@PaymentTax1", _PaymentTax1);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentTax1", PaymentTax1);
							cmd.Parameters.AddWithValue("@PaymentTax2", _PaymentTax2);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentTax2", PaymentTax2);
							cmd.Parameters.AddWithValue("@PaymentExtra", _PaymentExtra);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentExtra", PaymentExtra);
							cmd.Parameters.AddWithValue("@PaymentTotal", _PaymentTotal);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@PaymentTotal", PaymentTotal);
							cmd.Parameters.AddWithValue("@AutoInvoice", _AutoInvoice);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@AutoInvoice", AutoInvoice);
							cmd.Parameters.AddWithValue("@IsFullWorkflow", _IsFullWorkflow);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@IsFullWorkflow", IsFullWorkflow);
							cmd.Parameters.AddWithValue("@ShowShipping", _ShowShipping);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShowShipping", ShowShipping);
							cmd.Parameters.AddWithValue("@ShipToCompanyName", _ShipToCompanyName);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ShipToCompanyName", ShipToCompanyName);
							cmd.Parameters.AddWithValue("@CurrencyId", _CurrencyId);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@CurrencyId", CurrencyId);
							cmd.Parameters.AddWithValue("@ExchangeRate", _ExchangeRate);
							  UsageTracker.Instance.QueueUpField("PO_PurchaseOrder_Update", "@ExchangeRate", ExchangeRate);

				// There is no @newId here because the id does not change on update; only the
				// rowversion, modification time and version are read back.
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
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			
			// Child lists are saved after the order row, on the same connection, each with this
			// order as parent.
			PurchaseOrderLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderReceiveLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderPaymentLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderReturnLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderUnstockLineList.Update(this as PurchaseOrder, cn);
			PurchaseOrderStickyList.Update(this as PurchaseOrder, cn);
			PurchaseOrderAttachmentList.Update(this as PurchaseOrder, cn);

			DoAfterSaveServer(cn);
		}

		#endregion

		#region DeleteSelf

		/// <summary>
		/// CSLA calls this when an object marked for deletion is saved; it reuses the id-based
		/// delete with this order's id.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_PurchaseOrderId));
		}

		#endregion

		#region Delete
		/// <summary>
		/// Runs in a transaction scope and maps exceptions the same way as DataPortal_Fetch.
		/// </summary>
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
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}

		
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (var manager = ConnectionManager.GetManager())
			{
				SqlConnection cn = manager.Connection;
				DataPortal_DeleteBody(criteria, cn);
		   }
		}
		
		/// <summary>
		/// Only the id goes to PO_PurchaseOrder_Delete; no timestamp or version is sent, and the
		/// child lists are not touched here.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "PO_PurchaseOrder_Delete";
				cmd.Parameters.AddWithValue("@PurchaseOrderId", criteria.Id);
				cmd.ExecuteNonQuery();
			}
		}

		#endregion

		#endregion
	}
}
