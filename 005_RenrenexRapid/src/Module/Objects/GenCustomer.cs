/*
 * Represents an editable customer record with two child lists, addresses and attachments, and
 * persists it through stored procedures on one connection. Save checks permissions, stamps the
 * current user and runs the client-side hooks. The base save then reaches DataPortal_Insert or
 * DataPortal_Update. These sync attachment links, run the procedure, copy back the new id,
 * timestamp and version, save both child lists and delete unlinked attachment files. Fetch reads
 * the customer row and then one result set per child list. SetToVersion and MarkAsClean load an
 * older version into this instance without making it look edited.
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
	/// Customer (generated base class of Customer).
	/// </summary>
	[Serializable]
	public class GenCustomer : RenrenexBusinessBase<Customer>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp
	{
		#region Business Properties and Methods
		
		//declare members
		protected int _CustomerId;
		/// <summary>
		/// Eight bytes, filled in place by ReadOwnData and replaced by the output of the create and
		/// update procedures. The update procedure receives it back.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		/// <summary>
		/// Only the fetch and the output of the create and update procedures set this in the data
		/// access code below.
		/// </summary>
		protected SmartDate _LastModDttm;
		/// <summary>
		/// Has no public setter. It changes only on fetch, on save output, in CloneFrom and in
		/// ResetVersion.
		/// </summary>
		protected int _Version;
		protected string _Name = string.Empty;
		protected string _VendorPermitNumber = string.Empty;
		protected string _Remarks = string.Empty;
		protected int? _DefaultPricingSchemeId = null;
		protected decimal _Discount;
		protected int? _DefaultPaymentTermsId = null;
		protected int? _DefaultOrderTaxCodeId = null;
		protected string _DefaultCarrier = string.Empty;
		protected string _DefaultPaymentMethod = string.Empty;
		protected string _DefaultSalesRep = string.Empty;
		protected int? _DefaultLocationId = null;
		protected string _ContactName = string.Empty;
		protected string _Phone = string.Empty;
		protected string _Fax = string.Empty;
		protected string _Email = string.Empty;
		protected string _Website = string.Empty;
		protected string _Address1 = string.Empty;
		protected string _Address2 = string.Empty;
		protected string _City = string.Empty;
		protected string _State = string.Empty;
		protected string _Country = string.Empty;
		protected string _PostalCode = string.Empty;
		protected string _AddressRemarks = string.Empty;
		protected int? _AddressType = null;
		protected bool _UsingBillingAddress;
		protected string _BillingAddress1 = string.Empty;
		protected string _BillingAddress2 = string.Empty;
		protected string _BillingCity = string.Empty;
		protected string _BillingState = string.Empty;
		protected string _BillingCountry = string.Empty;
		protected string _BillingPostalCode = string.Empty;
		protected string _BillingAddressRemarks = string.Empty;
		protected int? _BillingAddressType = null;
		protected bool _UsingShippingAddress;
		protected string _ShippingAddress1 = string.Empty;
		protected string _ShippingAddress2 = string.Empty;
		protected string _ShippingCity = string.Empty;
		protected string _ShippingState = string.Empty;
		protected string _ShippingCountry = string.Empty;
		protected string _ShippingPostalCode = string.Empty;
		protected string _ShippingAddressRemarks = string.Empty;
		protected int? _ShippingAddressType = null;
		protected string _Custom1 = string.Empty;
		protected string _Custom2 = string.Empty;
		protected string _Custom3 = string.Empty;
		protected string _Custom4 = string.Empty;
		protected string _Custom5 = string.Empty;
		protected string _Custom6 = string.Empty;
		protected string _Custom7 = string.Empty;
		protected string _Custom8 = string.Empty;
		protected string _Custom9 = string.Empty;
		protected string _Custom10 = string.Empty;
		protected bool _IsActive;
		protected int? _CCardType = null;
		protected string _CCardNum = string.Empty;
		protected string _CCardSecurityNum = string.Empty;
		protected string _CCardExpDate = string.Empty;
		/// <summary>
		/// -1 marks the object as not versioned. Any other value is compared with _Version to
		/// decide whether edits and deletes are allowed.
		/// </summary>
		protected int _MaxVersion = -1;
		/// <summary>
		/// The child lists are created at field initialization, so they already exist when the
		/// constructor runs SetListParents.
		/// </summary>
		protected CustomerAddressList _CustomerAddressList = CustomerAddressList.NewCustomerAddressList();
		protected CustomerAttachmentList _CustomerAttachmentList = CustomerAttachmentList.NewCustomerAttachmentList();
		/// <summary>
		/// Null means no attachment change is pending. UpdateAttachmentsBeforeSave reads the list
		/// and then sets it back to null.
		/// </summary>
		private List<FileAttachment> _UpdateAttachments = null;
		/// <summary>
		/// Filled with removed attachment ids during the server before-save step and drained by
		/// UpdateAttachmentsAfterSave in the same server call.
		/// </summary>
		private List<int> serverToDeleteAttachmentIds = new List<int>();
		
		/// <summary>
		/// Marks the property as primary key and identity for data-bound controls.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int CustomerId
		{
			// Read-only to callers. It is set only by the fetch and by the create procedure's
			// output.
			get { return _CustomerId; }
		}
		
		public virtual byte[] Timestamp
		{
			// Returns the stored array itself, the same one the update procedure receives.
			get { return _Timestamp; }
		}
		
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				// Each setter raises PropertyHasChanged only when the value really differs.
				// Assigning the current value therefore neither marks the object dirty nor reruns
				// its rules.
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
		
		public virtual string Name
		{
			get { return _Name; }
			set
			{
				// Null is stored as the empty string, so string fields never hold null. Setting
				// null on an empty Name counts as no change and raises no event.
				if(value == null)
					value = string.Empty;
				if( _Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}
		
		public virtual string VendorPermitNumber
		{
			get { return _VendorPermitNumber; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _VendorPermitNumber != value)
				{
					_VendorPermitNumber = value;
					PropertyHasChanged("VendorPermitNumber");
				}
			}
		}
		
		public virtual string Remarks
		{
			get { return _Remarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Remarks != value)
				{
					_Remarks = value;
					PropertyHasChanged("Remarks");
				}
			}
		}
		
		public virtual int? DefaultPricingSchemeId
		{
			get { return _DefaultPricingSchemeId; }
			set
			{
				// The comparison uses lifted int? semantics: null against 5 counts as a change,
				// null against null does not.
				if( _DefaultPricingSchemeId != value)
				{
					_DefaultPricingSchemeId = value;
					PropertyHasChanged("DefaultPricingSchemeId");
				}
			}
		}
		
		public virtual decimal Discount
		{
			get { return _Discount; }
			set
			{
				if( _Discount != value)
				{
					_Discount = value;
					PropertyHasChanged("Discount");
				}
			}
		}
		
		public virtual int? DefaultPaymentTermsId
		{
			get { return _DefaultPaymentTermsId; }
			set
			{
				if( _DefaultPaymentTermsId != value)
				{
					_DefaultPaymentTermsId = value;
					PropertyHasChanged("DefaultPaymentTermsId");
				}
			}
		}
		
		public virtual int? DefaultOrderTaxCodeId
		{
			get { return _DefaultOrderTaxCodeId; }
			set
			{
				if( _DefaultOrderTaxCodeId != value)
				{
					_DefaultOrderTaxCodeId = value;
					PropertyHasChanged("DefaultOrderTaxCodeId");
				}
			}
		}
		
		public virtual string DefaultCarrier
		{
			get { return _DefaultCarrier; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _DefaultCarrier != value)
				{
					_DefaultCarrier = value;
					PropertyHasChanged("DefaultCarrier");
				}
			}
		}
		
		public virtual string DefaultPaymentMethod
		{
			get { return _DefaultPaymentMethod; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _DefaultPaymentMethod != value)
				{
					_DefaultPaymentMethod = value;
					PropertyHasChanged("DefaultPaymentMethod");
				}
			}
		}
		
		public virtual string DefaultSalesRep
		{
			get { return _DefaultSalesRep; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _DefaultSalesRep != value)
				{
					_DefaultSalesRep = value;
					PropertyHasChanged("DefaultSalesRep");
				}
			}
		}
		
		public virtual int? DefaultLocationId
		{
			get { return _DefaultLocationId; }
			set
			{
				if( _DefaultLocationId != value)
				{
					_DefaultLocationId = value;
					PropertyHasChanged("DefaultLocationId");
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
		
		public virtual string Fax
		{
			get { return _Fax; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Fax != value)
				{
					_Fax = value;
					PropertyHasChanged("Fax");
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
		
		public virtual string Website
		{
			get { return _Website; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Website != value)
				{
					_Website = value;
					PropertyHasChanged("Website");
				}
			}
		}
		
		public virtual string Address1
		{
			get { return _Address1; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Address1 != value)
				{
					_Address1 = value;
					PropertyHasChanged("Address1");
				}
			}
		}
		
		public virtual string Address2
		{
			get { return _Address2; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Address2 != value)
				{
					_Address2 = value;
					PropertyHasChanged("Address2");
				}
			}
		}
		
		public virtual string City
		{
			get { return _City; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _City != value)
				{
					_City = value;
					PropertyHasChanged("City");
				}
			}
		}
		
		public virtual string State
		{
			get { return _State; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _State != value)
				{
					_State = value;
					PropertyHasChanged("State");
				}
			}
		}
		
		public virtual string Country
		{
			get { return _Country; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Country != value)
				{
					_Country = value;
					PropertyHasChanged("Country");
				}
			}
		}
		
		public virtual string PostalCode
		{
			get { return _PostalCode; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _PostalCode != value)
				{
					_PostalCode = value;
					PropertyHasChanged("PostalCode");
				}
			}
		}
		
		public virtual string AddressRemarks
		{
			get { return _AddressRemarks; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _AddressRemarks != value)
				{
					_AddressRemarks = value;
					PropertyHasChanged("AddressRemarks");
				}
			}
		}
		
		public virtual int? AddressType
		{
			get { return _AddressType; }
			set
			{
				if( _AddressType != value)
				{
					_AddressType = value;
					PropertyHasChanged("AddressType");
				}
			}
		}
		
		public virtual bool UsingBillingAddress
		{
			get { return _UsingBillingAddress; }
			set
			{
				if( _UsingBillingAddress != value)
				{
					_UsingBillingAddress = value;
					PropertyHasChanged("UsingBillingAddress");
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
				if( _BillingAddressType != value)
				{
					_BillingAddressType = value;
					PropertyHasChanged("BillingAddressType");
				}
			}
		}
		
		public virtual bool UsingShippingAddress
		{
			get { return _UsingShippingAddress; }
			set
			{
				if( _UsingShippingAddress != value)
				{
					_UsingShippingAddress = value;
					PropertyHasChanged("UsingShippingAddress");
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
		
		public virtual string Custom6
		{
			get { return _Custom6; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom6 != value)
				{
					_Custom6 = value;
					PropertyHasChanged("Custom6");
				}
			}
		}
		
		public virtual string Custom7
		{
			get { return _Custom7; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom7 != value)
				{
					_Custom7 = value;
					PropertyHasChanged("Custom7");
				}
			}
		}
		
		public virtual string Custom8
		{
			get { return _Custom8; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom8 != value)
				{
					_Custom8 = value;
					PropertyHasChanged("Custom8");
				}
			}
		}
		
		public virtual string Custom9
		{
			get { return _Custom9; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom9 != value)
				{
					_Custom9 = value;
					PropertyHasChanged("Custom9");
				}
			}
		}
		
		public virtual string Custom10
		{
			get { return _Custom10; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _Custom10 != value)
				{
					_Custom10 = value;
					PropertyHasChanged("Custom10");
				}
			}
		}
		
		public virtual bool IsActive
		{
			get { return _IsActive; }
			set
			{
				if( _IsActive != value)
				{
					_IsActive = value;
					PropertyHasChanged("IsActive");
				}
			}
		}
		
		public virtual int? CCardType
		{
			get { return _CCardType; }
			set
			{
				if( _CCardType != value)
				{
					_CCardType = value;
					PropertyHasChanged("CCardType");
				}
			}
		}
		
		public virtual string CCardNum
		{
			get { return _CCardNum; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _CCardNum != value)
				{
					_CCardNum = value;
					PropertyHasChanged("CCardNum");
				}
			}
		}
		
		public virtual string CCardSecurityNum
		{
			get { return _CCardSecurityNum; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _CCardSecurityNum != value)
				{
					_CCardSecurityNum = value;
					PropertyHasChanged("CCardSecurityNum");
				}
			}
		}
		
		public virtual string CCardExpDate
		{
			get { return _CCardExpDate; }
			set
			{
				if(value == null)
					value = string.Empty;
				if( _CCardExpDate != value)
				{
					_CCardExpDate = value;
					PropertyHasChanged("CCardExpDate");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other setters, this one skips PropertyHasChanged. Setting it neither marks
		/// the object dirty nor runs rules.
		/// </summary>
		public virtual int MaxVersion
		{
			get { return _MaxVersion; }
			set { _MaxVersion = value; }
		}
		
		/// <summary>
		/// Returns null here. An override can return a handler, which SetListParents attaches both
		/// on construction and after deserialization.
		/// </summary>
		protected virtual ListChangedEventHandler DoCustomerAddressListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public CustomerAddressList CustomerAddressList
		{
			get { return _CustomerAddressList; }
		}
		
		protected virtual ListChangedEventHandler DoCustomerAttachmentListChangedHandler()
		{
			// Default return is no event handler.
			return null;
		}
		
		public CustomerAttachmentList CustomerAttachmentList
		{
			get { return _CustomerAttachmentList; }
		}
		
		/// <summary>
		/// Shown in property browsers so bound editors can display the combined validity.
		/// </summary>
		[Browsable(true)]
		public override bool IsValid
		{
			get
			{
				// The object is valid only when its own rules pass and every child list is valid.
				return base.IsValid
					&& _CustomerAddressList.IsValid
					&& _CustomerAttachmentList.IsValid;
			}
		}
		
		public override bool IsDirty
		{
			get
			{
				// A change in any child list makes the whole object dirty, so it gets saved.
				return base.IsDirty
					|| _CustomerAddressList.IsDirty
					|| _CustomerAttachmentList.IsDirty;
			}
		}
		
		/// <summary>
		/// The setter compares references, so assigning a different list with the same items still
		/// raises a change. Assigning the same list again does not.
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
		/// Syncs CustomerAttachmentList with _UpdateAttachments. A null list means no change was requested, so
		/// the current attachments are left as they are.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
		{
			if(_UpdateAttachments == null)
				return;
				
			// Loops by index because each entry is replaced with the instance Save returns, and
			// foreach cannot assign to its items.
			for(int i = 0; i < _UpdateAttachments.Count; i++)
			{
				// Saved first, so that new attachments get the FileAttachmentId matched below.
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}
			
			// A fresh list per run, so ids gathered by an earlier run that never reached the
			// after-save step are dropped.
			serverToDeleteAttachmentIds = new List<int>();
			bool found;
			// Walks backwards because Remove shifts the later items down. A forward walk would
			// skip the item after each one removed.
			for(int i = this.CustomerAttachmentList.Count - 1; i >= 0; i--)
			{
				var curAtt = this.CustomerAttachmentList[i];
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
					// Example: current links 1, 2, 3 and requested attachments 2, 3, 4. This pass
					// removes link 1 and queues id 1 for deletion, and the next pass adds 4.
					this.CustomerAttachmentList.Remove(curAtt);
					// The file itself is deleted right after the save.
					serverToDeleteAttachmentIds.Add(curAtt.FileAttachmentId);
				}
			}
			
			// The second pass adds a link for each requested attachment that has none yet.
			// Attachments already linked are left alone, so duplicates are not created.
			foreach(FileAttachment fa in _UpdateAttachments)
			{
				found = false;
				foreach(var cur in this.CustomerAttachmentList)
				{
					if(fa.FileAttachmentId == cur.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				
				if(!found)
				{
					// AddNew appends a new child row that links the saved attachment to this
					// customer's id.
					var oarNew = this.CustomerAttachmentList.AddNew();
					oarNew.CustomerId = CustomerId;
					oarNew.FileAttachmentId = fa.FileAttachmentId;
				}
			}
			// Cleared so a later save without new input does not run the sync again.
			_UpdateAttachments = null;
		}
	
		/// <summary>
		/// Runs after both child lists are updated on the same connection. It deletes each queued
		/// attachment through GenFileAttachment and then empties the queue.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
		{
			foreach(int attachId in serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(attachId);
			}
			serverToDeleteAttachmentIds = new List<int>();
		}
		
		/// <summary>
		/// Collects broken rules in a fixed order: this object's own rules, then each address's
		/// full list, then each attachment's. The result is flat, so a form can show every failure
		/// at once.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			var rtn = new List<Csla.Validation.BrokenRule>();
			foreach(var br in this.BrokenRulesCollection)
			{
				rtn.Add(br);
			}
			foreach(var child in this.CustomerAddressList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			foreach(var child in this.CustomerAttachmentList)
			{
				foreach(var br in child.GetFullBrokenRules())
				{
					rtn.Add(br);
				}
			}
			return rtn;
		}
		
		/// <summary>
		/// Adds maximum lengths for the text fields and makes Name required, so a new customer with
		/// an empty Name starts out invalid.
		/// </summary>
		protected override void AddBusinessRules()
		{
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Name",200));
			ValidationRules.AddRule(CommonRules.StringRequired, "Name");
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("DefaultCarrier",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Address1",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Address2",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("City",100));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("State",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Country",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("PostalCode",20));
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
				new CommonValidationRules.StringMaxLengthRuleArgs("ContactName",200));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Phone",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Fax",50));
			ValidationRules.AddRule(CommonValidationRules.StringMaxLength,
				new CommonValidationRules.StringMaxLengthRuleArgs("Email",100));
			// Runs after the rules above, so a subclass can add rules that sit alongside them.
			DoAddCustomBusinessRules();
		}

		protected virtual void DoAddCustomBusinessRules()
		{
		}
		
		protected override void AddAuthorizationRules()
		{
		}

		public virtual bool CanAddObject()
		{
			// Adding needs no permission here, but Save still applies the edit check to new
			// objects.
			return true;
		}

		public virtual bool CanGetObject()
		{
			// Requires the customer view right of the current session's principal.
			return CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_Customer_View);
		}
		
		/// <summary>
		/// Example: with _MaxVersion 5 and _Version 3 the version test fails, so an older loaded
		/// version cannot be deleted. With _MaxVersion -1 only the edit right decides.
		/// </summary>
		public virtual bool CanDeleteObject()
		{
			bool result = true;
			// Only the latest version may be changed; _MaxVersion of -1 means not versioned.
			result = result && (_MaxVersion == -1 || _MaxVersion == _Version);
			result = result && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_Customer_Edit);
			return result;
		}

		public virtual bool CanEditObject()
		{
			bool result = true;
			// Only the latest version may be changed; _MaxVersion of -1 means not versioned.
			result = result && (_MaxVersion == -1 || _MaxVersion == _Version);
			result = result && CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SALES_Customer_Edit);
			return result;
		}
		
		protected override object GetIdValue()
		{
			return _CustomerId;
		}
		
		/// <summary>
		/// Each branch tests its condition together with the permission. A deleted or new object
		/// that passes its own check therefore still falls through to the CanEditObject test, so
		/// every save needs the edit right.
		/// </summary>
		public override Customer Save()
		{
			if (IsDeleted && !CanDeleteObject())
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			else if (IsNew && !CanAddObject())
				throw new System.Security.SecurityException("User not authorized to add a resource");
			else if (!CanEditObject())
				throw new System.Security.SecurityException("User not authorized to update a resource");
			// The client-side hooks run before the data portal call, so the user stamp and the
			// children's preparation travel with the object.
			GenDoBeforeSave();
			try
			{
				// The data portal returns a new instance, so callers must switch to the returned
				// object to see the new id.
				var entity = base.Save();
				// The after-save hooks run on the returned instance, which holds the new id and
				// timestamp.
				entity.GenDoAfterSave();
				return entity;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaches the failing object to the exception, so a handler can find which
				// customer's rules failed before it is rethrown unchanged.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		internal virtual void GenDoBeforeSave()
		{
			// Writes the field directly, so stamping the user does not raise a property change or
			// rerun rules.
			_LastModUserId = CurrentSession.LoggedInUserId;
			// The children are prepared before the DoBeforeSave hook, so an override can see their
			// prepared state.
			_CustomerAddressList.GenDoBeforeSave(this);
			_CustomerAttachmentList.GenDoBeforeSave(this);
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			_CustomerAddressList.GenDoAfterSave(this);
			_CustomerAttachmentList.GenDoAfterSave(this);
			DoAfterSave();
		}

		/// <summary>
		/// An empty hook for derived classes. It runs last in GenDoBeforeSave, and DoAfterSave
		/// likewise runs last after the children's after-save step.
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
		public virtual void CloneFrom(Customer source)
		{
			// The public form always runs DoCustomCloneFrom. Only version loading skips it.
			CloneFrom(source, true);
		}

		/// <summary>
		/// Version that allows skipping DoCustomCloneFrom (when used to load versions).
		/// </summary>
		protected virtual void CloneFrom(Customer source, bool doCustomCloneFrom)
		{
			// Copies the editable fields plus _Version and _MaxVersion. CustomerId, the timestamp
			// and the last-modified fields are not copied, so this instance keeps its own identity
			// and concurrency token.
			_Name = source._Name;
			_VendorPermitNumber = source._VendorPermitNumber;
			_Remarks = source._Remarks;
			_DefaultPricingSchemeId = source._DefaultPricingSchemeId;
			_Discount = source._Discount;
			_DefaultPaymentTermsId = source._DefaultPaymentTermsId;
			_DefaultOrderTaxCodeId = source._DefaultOrderTaxCodeId;
			_DefaultCarrier = source._DefaultCarrier;
			_DefaultPaymentMethod = source._DefaultPaymentMethod;
			_DefaultSalesRep = source._DefaultSalesRep;
			_DefaultLocationId = source._DefaultLocationId;
			_ContactName = source._ContactName;
			_Phone = source._Phone;
			_Fax = source._Fax;
			_Email = source._Email;
			_Website = source._Website;
			_Address1 = source._Address1;
			_Address2 = source._Address2;
			_City = source._City;
			_State = source._State;
			_Country = source._Country;
			_PostalCode = source._PostalCode;
			_AddressRemarks = source._AddressRemarks;
			_AddressType = source._AddressType;
			_UsingBillingAddress = source._UsingBillingAddress;
			_BillingAddress1 = source._BillingAddress1;
			_BillingAddress2 = source._BillingAddress2;
			_BillingCity = source._BillingCity;
			_BillingState = source._BillingState;
			_BillingCountry = source._BillingCountry;
			_BillingPostalCode = source._BillingPostalCode;
			_BillingAddressRemarks = source._BillingAddressRemarks;
			_BillingAddressType = source._BillingAddressType;
			_UsingShippingAddress = source._UsingShippingAddress;
			_ShippingAddress1 = source._ShippingAddress1;
			_ShippingAddress2 = source._ShippingAddress2;
			_ShippingCity = source._ShippingCity;
			_ShippingState = source._ShippingState;
			_ShippingCountry = source._ShippingCountry;
			_ShippingPostalCode = source._ShippingPostalCode;
			_ShippingAddressRemarks = source._ShippingAddressRemarks;
			_ShippingAddressType = source._ShippingAddressType;
			_Custom1 = source._Custom1;
			_Custom2 = source._Custom2;
			_Custom3 = source._Custom3;
			_Custom4 = source._Custom4;
			_Custom5 = source._Custom5;
			_Custom6 = source._Custom6;
			_Custom7 = source._Custom7;
			_Custom8 = source._Custom8;
			_Custom9 = source._Custom9;
			_Custom10 = source._Custom10;
			_IsActive = source._IsActive;
			_CCardType = source._CCardType;
			_CCardNum = source._CCardNum;
			_CCardSecurityNum = source._CCardSecurityNum;
			_CCardExpDate = source._CCardExpDate;
			_MaxVersion = source._MaxVersion;
			_Version = source._Version;
			// Marked dirty because the fields were set directly, without PropertyHasChanged, and
			// the copied values must still be saved.
			MarkDirty();
			// Each child list copies from its counterpart in the source, after the scalar fields.
			_CustomerAddressList.CloneFrom(source._CustomerAddressList);
			_CustomerAttachmentList.CloneFrom(source._CustomerAttachmentList);
			if(doCustomCloneFrom)
				DoCustomCloneFrom(source);
			// Rules are rechecked last, since direct field writes bypass the per-property checks.
			ValidationRules.CheckRules();
		}
		
		internal virtual void DoCustomCloneFrom(Customer source)
		{
		}

		#endregion

		#region Object Initialization

		protected virtual void AddPropertyChangedHandler()
		{
			// Wired both from the constructor and from OnDeserialized, so the handler is present
			// after a trip through serialization.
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
			// Each list gets this object as its parent before an optional change handler is
			// attached, first for addresses and then for attachments.
			ListChangedEventHandler listChanged;
			CustomerAddressList.ParentCustomer = this as Customer;
			listChanged = DoCustomerAddressListChangedHandler();
			if(listChanged != null)
				CustomerAddressList.ListChanged += listChanged;
			CustomerAttachmentList.ParentCustomer = this as Customer;
			listChanged = DoCustomerAttachmentListChangedHandler();
			if(listChanged != null)
				CustomerAttachmentList.ListChanged += listChanged;
		}

		/// <summary>
		/// Order matters here. Defaults are set first, then the handler and parents are wired, and
		/// rules run last so they see the default values, such as IsActive true and an empty
		/// required Name.
		/// </summary>
		protected GenCustomer()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			SetListParents();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Deserialization does not run the constructor, so the property-changed handler and the
		/// list parents are restored here.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
			SetListParents();
		}

		protected virtual void SetStaticDefaultValues()
		{
			// New customers start active.
			_IsActive = true;
		}

		#endregion

		#region Version Related

		// Used after a version is loaded, to prevent saving it by accident.
		public void MarkAsClean()
		{
			// The children are cleaned first, then this object, so that IsDirty, which also checks
			// both lists, reports false at the end.
			foreach(var x in this.CustomerAddressList)
				x.MarkAsClean();
			foreach(var x in this.CustomerAttachmentList)
				x.MarkAsClean();
			// While the flag is set, OnUnknownPropertyChanged skips the base notification, so
			// MarkClean raises no general property-changed event.
			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		private bool suppressUnknowPropertyChanged = false;
		protected override void OnUnknownPropertyChanged()
		{
			if(!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged();
			}
		}

		/// <summary>
		/// Loads the requested version of this object and copies its values, including the
		/// child collections, into this instance.
		/// </summary>
		public void SetToVersion(int version, int maxVersion)
		{
			// Fetches the requested version through the Customer factory and copies it in without
			// the custom clone hook. CloneFrom marks the instance dirty and rechecks rules.
			var source = Customer.GetCustomer(_CustomerId, version, maxVersion);
			CloneFrom(source, false);
		}
		
		/// <summary>
		/// Sets the object back to non versioned (so it saves as a new document), together with
		/// its children.
		/// </summary>
		public void ResetVersion()
		{
			// With _Version 0 and _MaxVersion -1, the version test in CanEditObject and
			// CanDeleteObject always passes.
			_Version = 0;
			_MaxVersion = -1;
			// Only the address list is reset here.
			_CustomerAddressList.ResetVersion();
		}

		#endregion
	
		#region Data Access

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Override to use a different parser. ParseException uses it for every SqlException.
			return SqlErrorParser.PublicInstance;
		}

		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
			UpdateAttachmentsBeforeSave(cn);
		}

		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
			UpdateAttachmentsAfterSave(cn);
		}

		/// <summary>
		/// A SqlException is turned into a parsed exception that refers to this object. Any other
		/// exception is wrapped in ServerReturnedException, keeping its message and the original as
		/// inner exception.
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
			protected int _id = default(int);
			/// <summary>
			/// The customer id that the fetch and delete procedures receive.
			/// </summary>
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
			
			public Criteria(int id)
				: base(typeof(Customer))
			{
				_id = id;
			}
			
			public Criteria(int id, int version)
				: base(typeof(Customer))
			{
				_id = id;
				_version = version;
			}
		}

		/// <summary>
		/// RunLocal makes create run where it is called, without a server round trip, so no
		/// database work happens here.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// Subclass defaults are applied after the constructor's static defaults and before the
			// rules run.
			DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Called from DataPortal_Create after the constructor and static default values.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				// A ServerReturnedException is rethrown as is, so an already wrapped error is not
				// wrapped twice.
				if (ex is ServerReturnedException)
					throw;
				throw ParseException(ex);
			}
			// Reached only after a successful load, so the rules see the fetched values.
			this.ValidationRules.CheckRules();
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// The manager is disposed when the block ends. The whole fetch, child lists included,
			// runs on its connection.
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_FetchBody(criteria, manager.Connection);
			}
		}
		
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
			_CustomerId = dr.GetInt32("CustomerId");
			// Copies exactly eight bytes into the existing array from offset 0.
			dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
			_LastModUserId = dr.GetInt32("LastModUserId");
			// The stored date is wrapped in a SmartDate, matching the type the property exposes.
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			_Version = dr.GetInt32("Version");
			_Name = dr.GetString("Name");
			_VendorPermitNumber = dr.GetString("VendorPermitNumber");
			_Remarks = dr.GetString("Remarks");
			// Nullable id columns use GetNullableInt32, so a database null becomes null instead of
			// a value.
			_DefaultPricingSchemeId = dr.GetNullableInt32("DefaultPricingSchemeId");
			_Discount = dr.GetDecimal("Discount");
			_DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
			_DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
			_DefaultCarrier = dr.GetString("DefaultCarrier");
			_DefaultPaymentMethod = dr.GetString("DefaultPaymentMethod");
			_DefaultSalesRep = dr.GetString("DefaultSalesRep");
			_DefaultLocationId = dr.GetNullableInt32("DefaultLocationId");
			_ContactName = dr.GetString("ContactName");
			_Phone = dr.GetString("Phone");
			_Fax = dr.GetString("Fax");
			_Email = dr.GetString("Email");
			_Website = dr.GetString("Website");
			_Address1 = dr.GetString("Address1");
			_Address2 = dr.GetString("Address2");
			_City = dr.GetString("City");
			_State = dr.GetString("State");
			_Country = dr.GetString("Country");
			_PostalCode = dr.GetString("PostalCode");
			_AddressRemarks = dr.GetString("AddressRemarks");
			_AddressType = dr.GetNullableInt32("AddressType");
			_UsingBillingAddress = dr.GetBoolean("UsingBillingAddress");
			_BillingAddress1 = dr.GetString("BillingAddress1");
			_BillingAddress2 = dr.GetString("BillingAddress2");
			_BillingCity = dr.GetString("BillingCity");
			_BillingState = dr.GetString("BillingState");
			_BillingCountry = dr.GetString("BillingCountry");
			_BillingPostalCode = dr.GetString("BillingPostalCode");
			_BillingAddressRemarks = dr.GetString("BillingAddressRemarks");
			_BillingAddressType = dr.GetNullableInt32("BillingAddressType");
			_UsingShippingAddress = dr.GetBoolean("UsingShippingAddress");
			_ShippingAddress1 = dr.GetString("ShippingAddress1");
			_ShippingAddress2 = dr.GetString("ShippingAddress2");
			_ShippingCity = dr.GetString("ShippingCity");
			_ShippingState = dr.GetString("ShippingState");
			_ShippingCountry = dr.GetString("ShippingCountry");
			_ShippingPostalCode = dr.GetString("ShippingPostalCode");
			_ShippingAddressRemarks = dr.GetString("ShippingAddressRemarks");
			_ShippingAddressType = dr.GetNullableInt32("ShippingAddressType");
			_Custom1 = dr.GetString("Custom1");
			_Custom2 = dr.GetString("Custom2");
			_Custom3 = dr.GetString("Custom3");
			_Custom4 = dr.GetString("Custom4");
			_Custom5 = dr.GetString("Custom5");
			_Custom6 = dr.GetString("Custom6");
			_Custom7 = dr.GetString("Custom7");
			_Custom8 = dr.GetString("Custom8");
			_Custom9 = dr.GetString("Custom9");
			_Custom10 = dr.GetString("Custom10");
			_IsActive = dr.GetBoolean("IsActive");
			_CCardType = dr.GetNullableInt32("CCardType");
			_CCardNum = dr.GetString("CCardNum");
			_CCardSecurityNum = dr.GetString("CCardSecurityNum");
			_CCardExpDate = dr.GetString("CCardExpDate");
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "BASE_Customer_Retrieve";
				cmd.Parameters.AddWithValue("@CustomerId", criteria.Id);
				// Only a positive version is sent. The default -1, or 0, leaves @Version out so
				// the procedure returns the base row.
				if (criteria.Version > 0)
					cmd.Parameters.AddWithValue("@Version", criteria.Version);
				// The procedure returns the own row first, then one result set per child list in
				// the order below.
				using (var dr = new NullableDataReader(cmd.ExecuteReader()))
				{
					// ReadOwnData follows at once, so a missing customer row surfaces as a reader
					// error that DataPortal_Fetch turns into a parsed exception.
					dr.Read();
					ReadOwnData(dr);
					dr.NextResult();
					_CustomerAddressList.Fetch(dr);
					// The parent is set after Fetch fills each list.
					_CustomerAddressList.ParentCustomer = this as Customer;
					dr.NextResult();
					_CustomerAttachmentList.Fetch(dr);
					_CustomerAttachmentList.ParentCustomer = this as Customer;
				}
			}
		}

		/// <summary>
		/// Shared by create and update, which add their own id, timestamp and output parameters
		/// around it. Parameter names must match the procedures' names.
		/// </summary>
		private void AddOwnParameters(SqlCommand cmd)
		{
			cmd.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
			cmd.Parameters.AddWithValue("@Name", _Name);
			cmd.Parameters.AddWithValue("@VendorPermitNumber", _VendorPermitNumber);
			cmd.Parameters.AddWithValue("@Remarks", _Remarks);
			cmd.Parameters.AddWithValue("@DefaultPricingSchemeId", _DefaultPricingSchemeId);
			cmd.Parameters.AddWithValue("@Discount", _Discount);
			cmd.Parameters.AddWithValue("@DefaultPaymentTermsId", _DefaultPaymentTermsId);
			cmd.Parameters.AddWithValue("@DefaultOrderTaxCodeId", _DefaultOrderTaxCodeId);
			cmd.Parameters.AddWithValue("@DefaultCarrier", _DefaultCarrier);
			cmd.Parameters.AddWithValue("@DefaultPaymentMethod", _DefaultPaymentMethod);
			cmd.Parameters.AddWithValue("@DefaultSalesRep", _DefaultSalesRep);
			cmd.Parameters.AddWithValue("@DefaultLocationId", _DefaultLocationId);
			cmd.Parameters.AddWithValue("@ContactName", _ContactName);
			cmd.Parameters.AddWithValue("@Phone", _Phone);
			cmd.Parameters.AddWithValue("@Fax", _Fax);
			cmd.Parameters.AddWithValue("@Email", _Email);
			cmd.Parameters.AddWithValue("@Website", _Website);
			cmd.Parameters.AddWithValue("@Address1", _Address1);
			cmd.Parameters.AddWithValue("@Address2", _Address2);
			cmd.Parameters.AddWithValue("@City", _City);
			cmd.Parameters.AddWithValue("@State", _State);
			cmd.Parameters.AddWithValue("@Country", _Country);
			cmd.Parameters.AddWithValue("@PostalCode", _PostalCode);
			cmd.Parameters.AddWithValue("@AddressRemarks", _AddressRemarks);
			cmd.Parameters.AddWithValue("@AddressType", _AddressType);
			cmd.Parameters.AddWithValue("@UsingBillingAddress", _UsingBillingAddress);
			cmd.Parameters.AddWithValue("@BillingAddress1", _BillingAddress1);
			cmd.Parameters.AddWithValue("@BillingAddress2", _BillingAddress2);
			cmd.Parameters.AddWithValue("@BillingCity", _BillingCity);
			cmd.Parameters.AddWithValue("@BillingState", _BillingState);
			cmd.Parameters.AddWithValue("@BillingCountry", _BillingCountry);
			cmd.Parameters.AddWithValue("@BillingPostalCode", _BillingPostalCode);
			cmd.Parameters.AddWithValue("@BillingAddressRemarks", _BillingAddressRemarks);
			cmd.Parameters.AddWithValue("@BillingAddressType", _BillingAddressType);
			cmd.Parameters.AddWithValue("@UsingShippingAddress", _UsingShippingAddress);
			cmd.Parameters.AddWithValue("@ShippingAddress1", _ShippingAddress1);
			cmd.Parameters.AddWithValue("@ShippingAddress2", _ShippingAddress2);
			cmd.Parameters.AddWithValue("@ShippingCity", _ShippingCity);
			cmd.Parameters.AddWithValue("@ShippingState", _ShippingState);
			cmd.Parameters.AddWithValue("@ShippingCountry", _ShippingCountry);
			cmd.Parameters.AddWithValue("@ShippingPostalCode", _ShippingPostalCode);
			cmd.Parameters.AddWithValue("@ShippingAddressRemarks", _ShippingAddressRemarks);
			cmd.Parameters.AddWithValue("@ShippingAddressType", _ShippingAddressType);
			cmd.Parameters.AddWithValue("@Custom1", _Custom1);
			cmd.Parameters.AddWithValue("@Custom2", _Custom2);
			cmd.Parameters.AddWithValue("@Custom3", _Custom3);
			cmd.Parameters.AddWithValue("@Custom4", _Custom4);
			cmd.Parameters.AddWithValue("@Custom5", _Custom5);
			cmd.Parameters.AddWithValue("@Custom6", _Custom6);
			cmd.Parameters.AddWithValue("@Custom7", _Custom7);
			cmd.Parameters.AddWithValue("@Custom8", _Custom8);
			cmd.Parameters.AddWithValue("@Custom9", _Custom9);
			cmd.Parameters.AddWithValue("@Custom10", _Custom10);
			cmd.Parameters.AddWithValue("@IsActive", _IsActive);
			cmd.Parameters.AddWithValue("@CCardType", _CCardType);
			cmd.Parameters.AddWithValue("@CCardNum", _CCardNum);
			cmd.Parameters.AddWithValue("@CCardSecurityNum", _CCardSecurityNum);
			cmd.Parameters.AddWithValue("@CCardExpDate", _CCardExpDate);
		}

		/// <summary>
		/// TransactionScope puts the customer row, both child lists and the attachment deletes in
		/// one transaction, so a failure in any of them rolls back the rest.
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
			using (var manager = ConnectionManager.GetManager())
			{
				DataPortal_InsertBody(manager.Connection);
			}
		}

		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			// Attachment links are synced before the create command runs.
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "BASE_Customer_Create";
				AddOwnParameters(cmd);
				// The procedure returns the new id, timestamp, modification time and version
				// through these output parameters.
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
				_CustomerId = (int)cmd.Parameters["@newId"].Value;
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			// The children are saved on the same connection, after the new id and version are set
			// on this object.
			CustomerAddressList.Update(this, cn);
			CustomerAttachmentList.Update(this, cn);
			// Attachment files removed by the sync are deleted only after the row and children are
			// saved.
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
				// Unlike insert and delete, update also lets DataPortalException through
				// unchanged.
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
			// Attachment sync runs before the update command, so the removed and new links are in
			// the list when the children are saved below.
			DoBeforeSaveServer(cn);
			using (var cmd = cn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "BASE_Customer_Update";
				cmd.Parameters.AddWithValue("@CustomerId", _CustomerId);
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
				_Timestamp = (byte[])cmd.Parameters["@newTimestamp"].Value;
				_LastModDttm = new SmartDate((DateTime)cmd.Parameters["@newLastModDttm"].Value);
				// The new timestamp and version replace the old ones, so the next update sends the
				// token the procedure just issued.
				_Version = (int)cmd.Parameters["@newVersion"].Value;
			}
			CustomerAddressList.Update(this, cn);
			CustomerAttachmentList.Update(this, cn);
			// The after-save step runs last, after the customer row and both child lists are
			// written.
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Builds criteria from the current id only, with the version left at -1.
			DataPortal_Delete(new Criteria(_CustomerId));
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
				cmd.CommandText = "BASE_Customer_Delete";
				// Only the id is sent. No timestamp is passed to the delete procedure.
				cmd.Parameters.AddWithValue("@CustomerId", criteria.Id);
				cmd.ExecuteNonQuery();
			}
		}

		#endregion
	}
}
