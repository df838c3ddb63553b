/*
 * Models one service record as a CSLA business object: it holds the record's fields behind read
 * and write permission checks, owns three child lists (prices, vendor items and attachment links),
 * and reads and writes them through SQL Server stored procedures. Save checks rights, runs
 * GenDoBeforeSave on this object, passes it to the CSLA data portal, then runs GenDoAfterSave on
 * the object that comes back. On the server, insert and update first reconcile the attachment
 * links with UpdateAttachments, write the parent row and read back its new id, timestamp,
 * modification time and version, then let each child list write itself on the same connection, and
 * finally delete the files that were unlinked. Fetch reads one reader holding several result sets
 * in a fixed order: parent row, prices, vendor items, attachments. Version and MaxVersion mark an
 * older version being viewed, and while they differ, edit and delete are refused.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.Runtime.Serialization;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The generic argument Service makes inherited members such as Save return Service, and the
	/// constructor and OnDeserialized cast this to Service, so instances are expected to be of that
	/// type.
	/// </summary>
	[Serializable]
	public class GenService : RenrenexBusinessBase<Service>, IRenrenexBusinessBase, IObjectWithAttachment
	{

		/// <summary>
		/// The logger is named after Service, not GenService, so log output from both appears under
		/// one logger.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Service));

		#region Business Properties and Methods

		protected int _ServiceId = 0;
		/// <summary>
		/// Filled by ReadOwnData and overwritten by GenDoBeforeSave on every Save, so a value set
		/// through the property is not what gets stored.
		/// </summary>
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;

		protected int _Version = 0;
		/// <summary>
		/// String fields start as empty, and every string setter turns null into empty, so the
		/// Equals calls in the setters never run on null.
		/// </summary>
		protected string _Name = string.Empty;
		protected string _Description = string.Empty;
		protected string _Remarks = string.Empty;
		protected int _CategoryId;
		protected string _Custom1 = string.Empty;
		protected string _Custom2 = string.Empty;
		protected string _Custom3 = string.Empty;
		protected string _Custom4 = string.Empty;
		protected string _Custom5 = string.Empty;
		/// <summary>
		/// Nullable so that a missing cost can be held; ReadOwnData uses GetNullableDecimal for it.
		/// </summary>
		protected decimal? _Cost = null;
		protected string _Uom = string.Empty;
		protected int? _DefaultVendorId = null;
		protected bool _IsSellable = false;
		protected bool _IsPurchaseable = false;
		protected int _ItemTaxCodeId = 0;
		protected decimal? _LastPurchasePrice = null;
		/// <summary>
		/// Nullable SmartDate; the insert and update procedures receive null when it is null and
		/// SmartDate.DBValue otherwise.
		/// </summary>
		protected SmartDate? _DateIntroduced;
		protected SmartDate? _DateUpdated;
		protected bool _IsActive = false;
		protected string _Custom6 = string.Empty;
		protected string _Custom7 = string.Empty;
		protected string _Custom8 = string.Empty;
		protected string _Custom9 = string.Empty;
		protected string _Custom10 = string.Empty;
		/// <summary>
		/// The three child lists are created with the object and never replaced; the constructor
		/// and OnDeserialized point each one back at this object through ParentService.
		/// </summary>
		protected ServicePriceList _ServicePriceList = ServicePriceList.NewServicePriceList();
		protected ServiceVendorItemList _ServiceVendorItemList = ServiceVendorItemList.NewServiceVendorItemList();
		protected ServiceAttachmentList _ServiceAttachmentList = ServiceAttachmentList.NewServiceAttachmentList();
		
		protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// -1 means no version cap: CanEditObject and CanDeleteObject allow any Version then, and
		/// NoNeedForSaving only looks at the cap when it is above 0.
		/// </summary>
		protected int _MaxVersion = -1;

		/// <summary>
		/// Marks ServiceId as primary key and identity for data-binding tools. It has no setter
		/// because only fetch and insert assign the id.
		/// </summary>
		[DataObjectField(true, true)]
		public virtual int ServiceId
		{
			get
			{
				// Every getter follows this pattern: if CSLA's CanReadProperty refuses, a
				// SecurityException is thrown whose message holds the literal key text and the
				// property name.
				if(!CanReadProperty("ServiceId"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ServiceId"));
				return _ServiceId;
			}
			
		}
 
		/// <summary>
		/// Returns the stored array itself, so a caller that changes its bytes changes the value
		/// later sent to the update procedure.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				if(!CanReadProperty("Timestamp"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Timestamp"));
				return _Timestamp;
			}
		}

		public virtual int LastModUserId
		{
			get
			{
				if(!CanReadProperty("LastModUserId"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModUserId"));
				return _LastModUserId;
			}
			set
			{
				// Every setter follows this pattern: a refused write throws; an equal value does
				// nothing; a different value is stored and PropertyHasChanged is called, which in
				// CSLA marks the object dirty, rechecks that property's rules and raises
				// PropertyChanged.
				if (CanWriteProperty("LastModUserId"))
				{
					if (!_LastModUserId.Equals(value))
					{
						_LastModUserId = value;
						PropertyHasChanged("LastModUserId");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModUserId"));
			}
		}

		public virtual Csla.SmartDate LastModDttm
		{
			get
			{
				if(!CanReadProperty("LastModDttm"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastModDttm"));
				return _LastModDttm;
			}
			set
			{
				if (CanWriteProperty("LastModDttm"))
				{
					if (!_LastModDttm.Equals(value))
					{
						_LastModDttm = value;
						PropertyHasChanged("LastModDttm");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastModDttm"));
			}
		}

		/// <summary>
		/// Read-only: Version changes only through fetch, save, CloneFrom or ResetVersion.
		/// </summary>
		public virtual int Version
		{
			get
			{
				if(!CanReadProperty("Version"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Version"));
				return _Version;
			}
		}

		public virtual string Name
		{
			get
			{
				if(!CanReadProperty("Name"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Name"));
				return _Name;
			}
			set
			{
				if (CanWriteProperty("Name"))
				{

					// Null becomes empty before the comparison, so assigning null to an empty Name
					// counts as no change and the field is never null.
					if (null == value) value = string.Empty;
					if (!_Name.Equals(value))
					{
						_Name = value;
						// Triggers the StringRequired and 50-character rules registered for Name
						// in AddBusinessRules.
						PropertyHasChanged("Name");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Name"));
			}
		}

		public virtual string Description
		{
			get
			{
				if(!CanReadProperty("Description"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Description"));
				return _Description;
			}
			set
			{
				if (CanWriteProperty("Description"))
				{

					if (null == value) value = string.Empty;
					if (!_Description.Equals(value))
					{
						_Description = value;
						// Triggers the 200-character rule for Description.
						PropertyHasChanged("Description");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Description"));
			}
		}

		public virtual string Remarks
		{
			get
			{
				if(!CanReadProperty("Remarks"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Remarks"));
				return _Remarks;
			}
			set
			{
				if (CanWriteProperty("Remarks"))
				{

					if (null == value) value = string.Empty;
					if (!_Remarks.Equals(value))
					{
						_Remarks = value;
						PropertyHasChanged("Remarks");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Remarks"));
			}
		}

		public virtual int CategoryId
		{
			get
			{
				if(!CanReadProperty("CategoryId"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "CategoryId"));
				return _CategoryId;
			}
			set
			{
				if (CanWriteProperty("CategoryId"))
				{
					if (!_CategoryId.Equals(value))
					{
						_CategoryId = value;
						PropertyHasChanged("CategoryId");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "CategoryId"));
			}
		}

		public virtual string Custom1
		{
			get
			{
				if(!CanReadProperty("Custom1"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom1"));
				return _Custom1;
			}
			set
			{
				if (CanWriteProperty("Custom1"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom1.Equals(value))
					{
						_Custom1 = value;
						PropertyHasChanged("Custom1");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom1"));
			}
		}

		public virtual string Custom2
		{
			get
			{
				if(!CanReadProperty("Custom2"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom2"));
				return _Custom2;
			}
			set
			{
				if (CanWriteProperty("Custom2"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom2.Equals(value))
					{
						_Custom2 = value;
						PropertyHasChanged("Custom2");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom2"));
			}
		}

		public virtual string Custom3
		{
			get
			{
				if(!CanReadProperty("Custom3"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom3"));
				return _Custom3;
			}
			set
			{
				if (CanWriteProperty("Custom3"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom3.Equals(value))
					{
						_Custom3 = value;
						PropertyHasChanged("Custom3");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom3"));
			}
		}

		public virtual string Custom4
		{
			get
			{
				if(!CanReadProperty("Custom4"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom4"));
				return _Custom4;
			}
			set
			{
				if (CanWriteProperty("Custom4"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom4.Equals(value))
					{
						_Custom4 = value;
						PropertyHasChanged("Custom4");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom4"));
			}
		}

		public virtual string Custom5
		{
			get
			{
				if(!CanReadProperty("Custom5"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom5"));
				return _Custom5;
			}
			set
			{
				if (CanWriteProperty("Custom5"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom5.Equals(value))
					{
						_Custom5 = value;
						PropertyHasChanged("Custom5");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom5"));
			}
		}

		public virtual decimal? Cost
		{
			get
			{
				if(!CanReadProperty("Cost"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Cost"));
				return _Cost;
			}
			set
			{
				if (CanWriteProperty("Cost"))
				{
					// Nullable Equals treats null and null as equal, so setting null twice raises
					// no second change.
					if (!_Cost.Equals(value))
					{
						_Cost = value;
						// Triggers the DecimalPrecision rule for Cost with arguments 18 and 5.
						PropertyHasChanged("Cost");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Cost"));
			}
		}

		public virtual string Uom
		{
			get
			{
				if(!CanReadProperty("Uom"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Uom"));
				return _Uom;
			}
			set
			{
				if (CanWriteProperty("Uom"))
				{

					if (null == value) value = string.Empty;
					if (!_Uom.Equals(value))
					{
						_Uom = value;
						// Triggers the 20-character rule for Uom.
						PropertyHasChanged("Uom");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Uom"));
			}
		}

		public virtual int? DefaultVendorId
		{
			get
			{
				if(!CanReadProperty("DefaultVendorId"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "DefaultVendorId"));
				return _DefaultVendorId;
			}
			set
			{
				if (CanWriteProperty("DefaultVendorId"))
				{
					// Comparing two nullable ints: null against 5 is a change, and null against
					// null is not.
					if (!_DefaultVendorId.Equals(value))
					{
						_DefaultVendorId = value;
						PropertyHasChanged("DefaultVendorId");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "DefaultVendorId"));
			}
		}

		public virtual bool IsSellable
		{
			get
			{
				if(!CanReadProperty("IsSellable"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "IsSellable"));
				return _IsSellable;
			}
			set
			{
				if (CanWriteProperty("IsSellable"))
				{
					// A new object starts with IsSellable true, set by SetStaticDefaultValues.
					if (!_IsSellable.Equals(value))
					{
						_IsSellable = value;
						PropertyHasChanged("IsSellable");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "IsSellable"));
			}
		}

		public virtual bool IsPurchaseable
		{
			get
			{
				if(!CanReadProperty("IsPurchaseable"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "IsPurchaseable"));
				return _IsPurchaseable;
			}
			set
			{
				if (CanWriteProperty("IsPurchaseable"))
				{
					if (!_IsPurchaseable.Equals(value))
					{
						_IsPurchaseable = value;
						PropertyHasChanged("IsPurchaseable");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "IsPurchaseable"));
			}
		}

		public virtual int ItemTaxCodeId
		{
			get
			{
				if(!CanReadProperty("ItemTaxCodeId"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "ItemTaxCodeId"));
				return _ItemTaxCodeId;
			}
			set
			{
				if (CanWriteProperty("ItemTaxCodeId"))
				{
					if (!_ItemTaxCodeId.Equals(value))
					{
						_ItemTaxCodeId = value;
						PropertyHasChanged("ItemTaxCodeId");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "ItemTaxCodeId"));
			}
		}

		public virtual decimal? LastPurchasePrice
		{
			get
			{
				if(!CanReadProperty("LastPurchasePrice"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "LastPurchasePrice"));
				return _LastPurchasePrice;
			}
			set
			{
				if (CanWriteProperty("LastPurchasePrice"))
				{
					if (!_LastPurchasePrice.Equals(value))
					{
						_LastPurchasePrice = value;
						// Triggers the DecimalPrecision rule for LastPurchasePrice with arguments
						// 18 and 5.
						PropertyHasChanged("LastPurchasePrice");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "LastPurchasePrice"));
			}
		}

		public virtual SmartDate? DateIntroduced
		{
			get
			{
				if(!CanReadProperty("DateIntroduced"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "DateIntroduced"));
				return _DateIntroduced;
			}
			set
			{
				if (CanWriteProperty("DateIntroduced"))
				{
					// Nullable<SmartDate>.Equals compares the wrapped SmartDate values when both
					// have one.
					if (!_DateIntroduced.Equals(value))
					{
						_DateIntroduced = value;
						PropertyHasChanged("DateIntroduced");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "DateIntroduced"));
			}
		}

		public virtual SmartDate? DateUpdated
		{
			get
			{
				if(!CanReadProperty("DateUpdated"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "DateUpdated"));
				return _DateUpdated;
			}
			set
			{
				if (CanWriteProperty("DateUpdated"))
				{
					if (!_DateUpdated.Equals(value))
					{
						_DateUpdated = value;
						PropertyHasChanged("DateUpdated");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "DateUpdated"));
			}
		}

		public virtual bool IsActive
		{
			get
			{
				if(!CanReadProperty("IsActive"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "IsActive"));
				return _IsActive;
			}
			set
			{
				if (CanWriteProperty("IsActive"))
				{
					// A new object starts with IsActive true, set by SetStaticDefaultValues.
					if (!_IsActive.Equals(value))
					{
						_IsActive = value;
						PropertyHasChanged("IsActive");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "IsActive"));
			}
		}

		public virtual string Custom6
		{
			get
			{
				if(!CanReadProperty("Custom6"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom6"));
				return _Custom6;
			}
			set
			{
				if (CanWriteProperty("Custom6"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom6.Equals(value))
					{
						_Custom6 = value;
						PropertyHasChanged("Custom6");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom6"));
			}
		}

		public virtual string Custom7
		{
			get
			{
				if(!CanReadProperty("Custom7"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom7"));
				return _Custom7;
			}
			set
			{
				if (CanWriteProperty("Custom7"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom7.Equals(value))
					{
						_Custom7 = value;
						PropertyHasChanged("Custom7");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom7"));
			}
		}

		public virtual string Custom8
		{
			get
			{
				if(!CanReadProperty("Custom8"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom8"));
				return _Custom8;
			}
			set
			{
				if (CanWriteProperty("Custom8"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom8.Equals(value))
					{
						_Custom8 = value;
						PropertyHasChanged("Custom8");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom8"));
			}
		}

		public virtual string Custom9
		{
			get
			{
				if(!CanReadProperty("Custom9"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom9"));
				return _Custom9;
			}
			set
			{
				if (CanWriteProperty("Custom9"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom9.Equals(value))
					{
						_Custom9 = value;
						PropertyHasChanged("Custom9");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom9"));
			}
		}

		public virtual string Custom10
		{
			get
			{
				if(!CanReadProperty("Custom10"))
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertyGetNotAllowed", "Custom10"));
				return _Custom10;
			}
			set
			{
				if (CanWriteProperty("Custom10"))
				{

					if (null == value) value = string.Empty;
					if (!_Custom10.Equals(value))
					{
						_Custom10 = value;
						PropertyHasChanged("Custom10");
					}
				}
				else
					throw new System.Security.SecurityException(string.Format("{0} ({1})", "Resources.PropertySetNotAllowed", "Custom10"));
			}
		}

        /// <summary>
        /// Unlike the other properties, this one has no permission check and does not call
        /// PropertyHasChanged, so setting it never marks the object dirty.
        /// </summary>
        public virtual int MaxVersion
        {
            get { return _MaxVersion; }
            set { _MaxVersion = value; }
        }
 
		/// <summary>
		/// This and the two hooks below return null here; an override that returns a handler has it
		/// attached to the matching list's ListChanged event in the constructor and again after
		/// deserialization.
		/// </summary>
		protected virtual ListChangedEventHandler DoServicePriceListChangedHandler()
		{
			return null;
		}
		
		protected virtual ListChangedEventHandler DoServiceVendorItemListChangedHandler()
		{
			return null;
		}
		
		protected virtual ListChangedEventHandler DoServiceAttachmentListChangedHandler()
		{
			return null;
		}

		/// <summary>
		/// The getters hand out the owned list instances; CloneFrom copies data into these same
		/// lists rather than swapping them.
		/// </summary>
		public ServicePriceList ServicePriceList
		{
			get { return this._ServicePriceList; }
		}

		public ServiceVendorItemList ServiceVendorItemList
		{
			get { return this._ServiceVendorItemList; }
		}

		public ServiceAttachmentList ServiceAttachmentList
		{
			get { return this._ServiceAttachmentList; }
		}

		[System.ComponentModel.Browsable(true)]
		public override bool IsValid
		{
			// Valid only when this object and all three child lists are valid, so a single broken
			// child rule blocks the whole object.
			get { return base.IsValid && this.ServicePriceList.IsValid && this.ServiceVendorItemList.IsValid && this.ServiceAttachmentList.IsValid; }
		}

		public override bool IsDirty
		{
			// Dirty when this object or any child list is dirty, so changing only a price still
			// lets Save go through.
			get { return base.IsDirty || this.ServicePriceList.IsDirty || this.ServiceVendorItemList.IsDirty || this.ServiceAttachmentList.IsDirty; }
		}

		#endregion

		#region Upload/Download Attachments
		/// <summary>
		/// Filled by UpdateAttachmentsBeforeSave and emptied by UpdateAttachmentsAfterSave; both
		/// run inside the same server-side insert or update.
		/// </summary>
		private List<int> serverToDeleteAttachmentIds = new List<int>();

		List<FileAttachment> _UpdateAttachments;
		/// <summary>
		/// When null, saving leaves the attachment links alone; when set, the list is taken as the
		/// complete wanted set of attached files. Assigning a different list marks the object
		/// dirty.
		/// </summary>
		public List<FileAttachment> UpdateAttachments
		{
			get
			{
				return _UpdateAttachments;
			}
			set
			{
				if (!object.Equals(_UpdateAttachments, value))
				{
					_UpdateAttachments = value;
					PropertyHasChanged("UpdateAttachments");
				}
			}
		}

		/// <summary>
		/// Makes ServiceAttachmentList match UpdateAttachments. Example: the links hold files 3 and
		/// 5 and UpdateAttachments holds 5 and 7, so link 3 is removed and file 3 queued for
		/// deletion, 7 gets a new link, and 5 is kept.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
		{
			if (_UpdateAttachments == null) return;
			//upload the attachment
			for (int i = 0; i < _UpdateAttachments.Count; i++)
			{
				// Each file is saved first, and the returned instance replaces the old one, so new
				// files have their FileAttachmentId before the comparisons below.
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}

			// Started fresh so ids gathered by an earlier save are not deleted again.
			serverToDeleteAttachmentIds = new List<int>();
			// remove from track list the one that don't exist
			for (int i = this.ServiceAttachmentList.Count - 1; i >= 0; i--)
			{
				ServiceAttachment theAttachment = this.ServiceAttachmentList[i];
				bool found = false;
				foreach (FileAttachment newAttachment in _UpdateAttachments)
				{
					if (newAttachment.FileAttachmentId == theAttachment.FileAttachmentId)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					// The link leaves the tracked list and the file id is queued; the file itself
					// is deleted in UpdateAttachmentsAfterSave, after the row and child writes.
					this.ServiceAttachmentList.Remove(theAttachment);
					serverToDeleteAttachmentIds.Add(theAttachment.FileAttachmentId);
				}
			}

			//add to tracklist
			foreach (FileAttachment newAttachment in _UpdateAttachments)
			{
				bool found = false;
				foreach (ServiceAttachment theAttachment in this.ServiceAttachmentList)
				{
					if (newAttachment.FileAttachmentId == theAttachment.FileAttachmentId)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					// New links take the current ServiceId and the saved file's id; the list's
					// Update writes them after the parent row.
					ServiceAttachment theAttachment = this.ServiceAttachmentList.AddNew();
					theAttachment.ServiceId = ServiceId;
					theAttachment.FileAttachmentId = newAttachment.FileAttachmentId;
				}
			}

			// Cleared so the next save leaves links alone unless UpdateAttachments is set again.
			_UpdateAttachments = null;
		}

		/// <summary>
		/// Deletes each queued file through GenFileAttachment.DeleteFileAttachment. It runs last in
		/// insert and update, after the child lists have dropped their links.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
		{
			foreach (int serverToDeleteAttachmentId in serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(serverToDeleteAttachmentId);
			}

			// Emptied so a later save does not try to delete the same files again.
			serverToDeleteAttachmentIds = new List<int>();
		}
		#endregion

		#region Business Methods
		
		/// <summary>
		/// Collects broken rules into one flat list: this object's first, then those of each price,
		/// vendor item and attachment child in list order. Equal rules from different children all
		/// appear, and the result is empty when everything is valid.
		/// </summary>
		public List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> brokenList = new List<BrokenRule>();
			foreach (BrokenRule theBroken in this.BrokenRulesCollection)
			{
				brokenList.Add(theBroken);
			}
        
			foreach (ServicePrice theChild in this.ServicePriceList)
			{
				foreach (BrokenRule theBroken in theChild.BrokenRulesCollection)
				{
					brokenList.Add(theBroken);
				}
			}
		
			foreach (ServiceVendorItem theChild in this.ServiceVendorItemList)
			{
				foreach (BrokenRule theBroken in theChild.BrokenRulesCollection)
				{
					brokenList.Add(theBroken);
				}
			}
		
			foreach (ServiceAttachment theChild in this.ServiceAttachmentList)
			{
				foreach (BrokenRule theBroken in theChild.BrokenRulesCollection)
				{
					brokenList.Add(theBroken);
				}
			}
		
			return brokenList;
		}
		
		/// <summary>
		/// Adds the business rules.
		/// </summary>
        protected override void AddBusinessRules()
        {
            // Length limits: Name 50, Description 200, Uom 20 characters.
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Name", 50));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Description", 200));
            ValidationRules.AddRule(Csla.Validation.CommonRules.StringMaxLength, new Csla.Validation.CommonRules.MaxLengthRuleArgs("Uom", 20));
            
			// StringRequired fails on an empty string, and setters turn null into empty, so a
			// blank Name always breaks this rule.
			ValidationRules.AddRule(Csla.Validation.CommonRules.StringRequired, "Name");
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("Cost", 18, 5));
			ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("LastPurchasePrice", 18, 5));

			// Custom rules are added after the built-in ones, so subclasses extend rather than
			// replace them.
			DoAddCustomBusinessRules();
        }

		/// <summary>
		/// Place here custom business logic within ApplyBusinessRules method.
		/// </summary>
		protected virtual void DoAddCustomBusinessRules()
		{
		}

		/// <summary>
		/// True when the object is new, unchanged, or an older version is shown. Example: Version 3
		/// with MaxVersion 5 gives true; Version 5 with MaxVersion 5 depends on IsNew and IsDirty.
		/// </summary>
		public bool NoNeedForSaving()
		{
			return (IsNew || !IsDirty || (MaxVersion > 0 && Version != MaxVersion)); 
		}
		#endregion

		#region Authorization Rules
		/// <summary>
		/// No per-property rules are registered here, so the CanReadProperty and CanWriteProperty
		/// checks rely on whatever CSLA does when a property has no rules.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		
		/// <summary>
		/// Adding is always allowed at this level; subclasses may override.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Viewing needs the INV_Product_View right of the current session's principal.
		/// </summary>
		public virtual bool CanGetObject()
		{
			return CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_View);
		}
		
		public virtual bool CanDeleteObject()
		{
			bool canDel = true;
			// Allowed only with no cap (-1) or at the capped version. Example: MaxVersion 5 and
			// Version 4 refuse; MaxVersion -1 allows any version.
			canDel = canDel && ((_MaxVersion == -1) || (_MaxVersion == _Version));
			canDel = canDel && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_Edit);
			return canDel;
		}

		public virtual bool CanEditObject()
		{
			bool canEdit = true;
			// Same version test as CanDeleteObject, then the INV_Product_Edit right is required as
			// well.
			canEdit = canEdit && ((_MaxVersion == -1) || (_MaxVersion == _Version));
			canEdit = canEdit && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_Edit);
			return canEdit;
		}
#endregion
		
		#region Factory Methods

		/// <summary>
		/// CSLA uses this value as the object's identity; all unsaved objects return 0.
		/// </summary>
		protected override object GetIdValue()
		{
			return _ServiceId;
		}

		/// <summary>
		/// Checks rights on the shared Service.SecurityInstance rather than a loaded object, so the
		/// version test sees that instance's fields; the delete is then run by id alone through
		/// DataPortal_Delete.
		/// </summary>
		public static void DeleteService(int id)
		{
            if (!Service.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove Service");
			DataPortal.Delete(new Criteria(id));
		}

        public override Service Save()
        {
            // Each test runs only if the ones before it do not throw, so every save, including a
            // delete or an insert, must also pass CanEditObject.
            if (IsDeleted && !CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove a resource");
            else if (IsNew && !CanAddObject())
                throw new System.Security.SecurityException("User not authorized to add a resource");
            else if (!CanEditObject())
                throw new System.Security.SecurityException("User not authorized to update a resource");

			// The before hook runs on this object, but the after hook runs on the instance
			// returned by base.Save, which holds the id, timestamp and version read back by the
			// server.
			GenDoBeforeSave();
            Service ret = base.Save();
			ret.GenDoAfterSave();

            return ret;
        }

		internal virtual void GenDoBeforeSave()
		{
			// Written to the field directly, so the user id is stamped without a
			// PropertyHasChanged call or a permission check.
			_LastModUserId = CurrentSession.LoggedInUserId;
			// Each child list gets this parent before the object goes to the data portal.
			_ServicePriceList.GenDoBeforeSave(this);
			_ServiceVendorItemList.GenDoBeforeSave(this);
			_ServiceAttachmentList.GenDoBeforeSave(this);
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			_ServicePriceList.GenDoAfterSave(this);
			_ServiceVendorItemList.GenDoAfterSave(this);
			_ServiceAttachmentList.GenDoAfterSave(this);
			DoAfterSave();
		}

		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}

        public void CloneFrom(Service source)
        {
            // The public overload always runs DoCustomCloneFrom.
            CloneFrom(source, true);
        }

        /// <summary>
        /// Copies the data fields, Version and MaxVersion from source, but not _ServiceId,
        /// _Timestamp, _LastModUserId or _LastModDttm, so this object keeps its own identity and
        /// concurrency stamp.
        /// </summary>
        protected void CloneFrom(Service source, bool doCustomCloneFrom)
        {
            _Name = source._Name;
            _Description = source._Description;
            _Remarks = source._Remarks;
            _CategoryId = source._CategoryId;
            _Custom1 = source._Custom1;
            _Custom2 = source._Custom2;
            _Custom3 = source._Custom3;
            _Custom4 = source._Custom4;
            _Custom5 = source._Custom5;
            _Cost = source._Cost;
            _Uom = source._Uom;
            _DefaultVendorId = source._DefaultVendorId;
            _IsSellable = source._IsSellable;
            _IsPurchaseable = source._IsPurchaseable;
            _ItemTaxCodeId = source._ItemTaxCodeId;
            _LastPurchasePrice = source._LastPurchasePrice;
            _DateIntroduced = source._DateIntroduced;
            _DateUpdated = source._DateUpdated;
            _IsActive = source._IsActive;
            _Custom6 = source._Custom6;
            _Custom7 = source._Custom7;
            _Custom8 = source._Custom8;
            _Custom9 = source._Custom9;
            _Custom10 = source._Custom10;
            _MaxVersion = source._MaxVersion;
            _Version = source._Version;

            // Marked dirty before the child lists are copied, because direct field writes above
            // bypass PropertyHasChanged.
            this.MarkDirty();

            this._ServicePriceList.CloneFrom(source._ServicePriceList);
            this._ServiceVendorItemList.CloneFrom(source._ServiceVendorItemList);
            this._ServiceAttachmentList.CloneFrom(source._ServiceAttachmentList);

            if (doCustomCloneFrom)
                DoCustomCloneFrom();

            // Rules are checked again since the copied fields were never validated one by one.
            ValidationRules.CheckRules();
        }

		internal virtual void DoCustomCloneFrom()
		{
		}

		/// <summary>
		/// Attaches a subclass's PropertyChanged handler if DoGetPropertyChangedEventHandler
		/// returns one; called from both the constructor and OnDeserialized.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
				this.PropertyChanged += handler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Protected, so instances come from subclasses. Order: defaults, the PropertyChanged hook,
		/// parent links and list hooks, then a rule check, so a new object starts with the
		/// Name-required rule broken.
		/// </summary>
		protected GenService()
		{
			SetStaticDefaultValues();

            AddPropertyChangedHandler();

			this.ServicePriceList.ParentService = (Service)this;
			ListChangedEventHandler handler0 = DoServicePriceListChangedHandler();
			if (handler0 != null)
				this.ServicePriceList.ListChanged += handler0;
			this.ServiceVendorItemList.ParentService = (Service)this;
			ListChangedEventHandler handler1 = DoServiceVendorItemListChangedHandler();
			if (handler1 != null)
				this.ServiceVendorItemList.ListChanged += handler1;
			this.ServiceAttachmentList.ParentService = (Service)this;
			ListChangedEventHandler handler2 = DoServiceAttachmentListChangedHandler();
			if (handler2 != null)
				this.ServiceAttachmentList.ListChanged += handler2;

			ValidationRules.CheckRules();
		}



		/// <summary>
		/// After a data portal round trip, the handler hooks and ParentService links are set up
		/// again. Unlike the constructor, it does not recheck rules or reset defaults.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context)
		{
			AddPropertyChangedHandler();

			this.ServicePriceList.ParentService = (Service)this;
			ListChangedEventHandler handler0 = DoServicePriceListChangedHandler();
			if (handler0 != null)
				this.ServicePriceList.ListChanged += handler0;
			this.ServiceVendorItemList.ParentService = (Service)this;
			ListChangedEventHandler handler1 = DoServiceVendorItemListChangedHandler();
			if (handler1 != null)
				this.ServiceVendorItemList.ListChanged += handler1;
			this.ServiceAttachmentList.ParentService = (Service)this;
			ListChangedEventHandler handler2 = DoServiceAttachmentListChangedHandler();
			if (handler2 != null)
				this.ServiceAttachmentList.ListChanged += handler2;
		}

        //static default value may be used when you want initialize some value for a new form (e.g. date = today's date)
        protected virtual void SetStaticDefaultValues()
        {
            _IsSellable = true;
            _IsActive = true;
            _Custom6 = "";
            _Custom7 = "";
            _Custom8 = "";
            _Custom9 = "";
            _Custom10 = "";
        }

        /// <summary>
        /// Loads the given version of this same id through Service.GetService and copies its fields
        /// here without the custom clone hook; the copy also brings over the loaded Version and
        /// MaxVersion, which decide whether edit is allowed.
        /// </summary>
        public void SetToVersion(int version, int maxVersion)
        {
            Service datasource = Service.GetService(this._ServiceId, version, maxVersion);
            CloneFrom(datasource, false); //False so that it is not do more than one time
        }

        /// <summary>
        /// Clears the version cap so edit and delete checks pass again; of the child lists, only
        /// the price list is reset.
        /// </summary>
        public void ResetVersion()
        {
            _Version = 0;
            _MaxVersion = -1;
			_ServicePriceList.ResetVersion();
        }
		
		/// <summary>
		/// Marks every child in all three lists and then this object dirty, so the next save writes
		/// all of them.
		/// </summary>
		public void MarkAsDirty()
		{
			foreach (ServicePrice dataitem in this._ServicePriceList)
			{
				dataitem.MarkAsDirty();
			}

			foreach (ServiceVendorItem dataitem in this._ServiceVendorItemList)
			{
				dataitem.MarkAsDirty();
			}

			foreach (ServiceAttachment dataitem in this._ServiceAttachmentList)
			{
				dataitem.MarkAsDirty();
			}
			
			this.MarkDirty();
		}

		/// <summary>
		/// Cleans the children and then this object; the flag stops MarkClean's unknown-property
		/// notification from reaching listeners.
		/// </summary>
		public void MarkAsClean()
		{
			foreach (ServicePrice dataitem in this._ServicePriceList)
			{
				dataitem.MarkAsClean();
			}

			foreach (ServiceVendorItem dataitem in this._ServiceVendorItemList)
			{
				dataitem.MarkAsClean();
			}
			
			foreach (ServiceAttachment dataitem in this._ServiceAttachmentList)
			{
				dataitem.MarkAsClean();
			}

			suppressUnknowPropertyChanged = true;
			this.MarkClean();
			suppressUnknowPropertyChanged = false;
		}
		
		bool suppressUnknowPropertyChanged = false;
		/// <summary>
		/// Passes the notification on only when MarkAsClean is not running.
		/// </summary>
		protected override void OnUnknownPropertyChanged()
		{
			if (!suppressUnknowPropertyChanged)
			{
				base.OnUnknownPropertyChanged ();
			}	
		}
		#endregion

		#region Server side methods only

		/// <summary>
		/// Override this method to specify the sql error parser to be used on SqlExceptions.
		/// </summary>
		/// <returns>The SqlErrorParser</returns>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// The shared parser turns SqlExceptions into application exceptions in the DataPortal_
			// catch blocks.
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Invoked this method in DataPortal_InsertBody and DataPortal_UpdateBody (fourt generation) (PRIVATE)
		/// this method must be placed before insert/update to database (and using the same connection)
		/// </summary>
		/// <param name="cn"></param>
		protected virtual void DoBeforeSaveServer(SqlConnection cn)
		{
			// Runs before the parent row is written, so attachment links and the deletion list are
			// settled first.
			UpdateAttachmentsBeforeSave(cn);
		}

		/// <summary>
		/// Invoked this method in DataPortal_InsertBody and DataPortal_UpdateBody (fourt generation) (PRIVATE)
		/// this method must be placed after insert/update to database (and using the same connection)
		/// </summary>
		/// <param name="cn"></param>
		protected virtual void DoAfterSaveServer(SqlConnection cn)
		{
			// Runs after the parent row and all child lists are written.
			UpdateAttachmentsAfterSave(cn);
		}

		/// <summary>
		/// RunLocal makes CSLA run Create where it is called, with no server trip; defaults are set
		/// and then rules checked.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}
		
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			// Errors are mapped: ServerReturnedException passes through, SqlException goes through
			// the parser, anything else is wrapped. Rules are rechecked only after a successful
			// fetch.
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
			
			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// Takes the connection from the manager and disposes the manager once the body
			// returns.
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_FetchBody(criteria, cn);
			}
		}
		
		/// <summary>
		/// Column names must match the first result set of the retrieve procedure. Dates are
		/// wrapped in SmartDate, so the two nullable date fields always hold a value after a fetch.
		/// </summary>
		protected virtual void ReadOwnData (Renrenex.Rapid.Base.NullableDataReader dr)
		{
			_ServiceId = dr.GetInt32("ServiceId");
			// Copies 8 bytes into the existing _Timestamp buffer rather than allocating a new one.
			dr.GetBytes("Timestamp", 0, this._Timestamp, 0, 8);
			_Version = dr.GetInt32("Version");
			_LastModUserId = dr.GetInt32("LastModUserId");
			_LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
			_Name = dr.GetString("Name");
			_Description = dr.GetString("Description");
			_Remarks = dr.GetString("Remarks");
			_CategoryId = dr.GetInt32("CategoryId");
			_Custom1 = dr.GetString("Custom1");
			_Custom2 = dr.GetString("Custom2");
			_Custom3 = dr.GetString("Custom3");
			_Custom4 = dr.GetString("Custom4");
			_Custom5 = dr.GetString("Custom5");
			_Cost = dr.GetNullableDecimal("Cost");
			_Uom = dr.GetString("Uom");
			_DefaultVendorId = dr.GetNullableInt32("DefaultVendorId");
			_IsSellable = dr.GetBoolean("IsSellable");
			_IsPurchaseable = dr.GetBoolean("IsPurchaseable");
			_ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
			_LastPurchasePrice = dr.GetNullableDecimal("LastPurchasePrice");
			_DateIntroduced = new SmartDate(dr.GetDateTime("DateIntroduced"));
			_DateUpdated = new SmartDate(dr.GetDateTime("DateUpdated"));
			_IsActive = dr.GetBoolean("IsActive");
			_Custom6 = dr.GetString("Custom6");
			_Custom7 = dr.GetString("Custom7");
			_Custom8 = dr.GetString("Custom8");
			_Custom9 = dr.GetString("Custom9");
			_Custom10 = dr.GetString("Custom10");
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Service_Retrieve";
				cm.Parameters.AddWithValue("@ServiceId", criteria.Id);
				// Criteria built with an id only carries version -1, so @Version is sent only when
				// a version above 0 is asked for.
				if(criteria.Version > 0)
				{
					cm.Parameters.AddWithValue("@Version", criteria.Version);
				}

				using (Renrenex.Rapid.Base.NullableDataReader dr = new Renrenex.Rapid.Base.NullableDataReader(cm.ExecuteReader()))
				{
					// The reader's result sets are consumed in this order: parent row, prices,
					// vendor items, attachments. The stored procedure must return them in the same
					// order.
					dr.Read();
					ReadOwnData (dr);
					dr.NextResult();
					_ServicePriceList.Fetch(dr);
					// The parent link is set again after each Fetch, because loading may have
					// replaced the list's contents.
					_ServicePriceList.ParentService = (Service)this;
					dr.NextResult();
					_ServiceVendorItemList.Fetch(dr);
					_ServiceVendorItemList.ParentService = (Service)this;
					dr.NextResult();
					_ServiceAttachmentList.Fetch(dr);
					_ServiceAttachmentList.ParentService = (Service)this;
				}

			}
		}

		/// <summary>
		/// The transaction scope covers the parent insert, the child list writes and the attachment
		/// deletions in this one call.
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
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}
		
		protected virtual void DataPortal_InsertBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_InsertBody(cn);
			}
		}

		/// <summary>
		/// Order matters: links are reconciled first, then the row is inserted and its outputs
		/// read, then the children are written with this object (now holding its new id), then
		/// unlinked files are deleted.
		/// </summary>
		protected virtual void DataPortal_InsertBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Service_Create";
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
				cm.Parameters.AddWithValue("@Name", _Name);
				cm.Parameters.AddWithValue("@Description", _Description);
				cm.Parameters.AddWithValue("@Remarks", _Remarks);
				cm.Parameters.AddWithValue("@CategoryId", _CategoryId);
				cm.Parameters.AddWithValue("@Custom1", _Custom1);
				cm.Parameters.AddWithValue("@Custom2", _Custom2);
				cm.Parameters.AddWithValue("@Custom3", _Custom3);
				cm.Parameters.AddWithValue("@Custom4", _Custom4);
				cm.Parameters.AddWithValue("@Custom5", _Custom5);
				cm.Parameters.AddWithValue("@Cost", _Cost);
				cm.Parameters.AddWithValue("@Uom", _Uom);
				cm.Parameters.AddWithValue("@DefaultVendorId", _DefaultVendorId);
				cm.Parameters.AddWithValue("@IsSellable", _IsSellable);
				cm.Parameters.AddWithValue("@IsPurchaseable", _IsPurchaseable);
				cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
				cm.Parameters.AddWithValue("@LastPurchasePrice", _LastPurchasePrice);
				// A null date goes as a null object; otherwise SmartDate.DBValue is sent.
				cm.Parameters.AddWithValue("@DateIntroduced", _DateIntroduced == null ? _DateIntroduced as object : _DateIntroduced.Value.DBValue);
				cm.Parameters.AddWithValue("@DateUpdated", _DateUpdated == null ? _DateUpdated as object : _DateUpdated.Value.DBValue);
				cm.Parameters.AddWithValue("@IsActive", _IsActive);
				cm.Parameters.AddWithValue("@Custom6", _Custom6);
				cm.Parameters.AddWithValue("@Custom7", _Custom7);
				cm.Parameters.AddWithValue("@Custom8", _Custom8);
				cm.Parameters.AddWithValue("@Custom9", _Custom9);
				cm.Parameters.AddWithValue("@Custom10", _Custom10);

				SqlParameter param;

				param = new SqlParameter("@newId", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newVersion", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);



				cm.ExecuteNonQuery();

				// Output values are read only after ExecuteNonQuery, when the procedure has filled
				// them.
				_ServiceId = (int)cm.Parameters["@newId"].Value;
				_Timestamp = ((byte[])(cm.Parameters["@newTimestamp"].Value));
				_LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				_Version = (int)cm.Parameters["@newVersion"].Value;
			}
			
			// All three lists write on the same connection as the parent row.
			this._ServicePriceList.Update(this, cn);
			this._ServiceVendorItemList.Update(this, cn);
			this._ServiceAttachmentList.Update(this, cn);
			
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
				// Besides ServerReturnedException, update also lets DataPortalException through
				// unchanged.
				if (ex is ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}
		
		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_UpdateBody(cn);
			}
		}		

		protected virtual void DataPortal_UpdateBody(SqlConnection cn)
		{
			DoBeforeSaveServer(cn);
			
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Service_Update";
				cm.Parameters.AddWithValue("@ServiceId", _ServiceId);
				cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
				cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
				cm.Parameters.AddWithValue("@Name", _Name);
				cm.Parameters.AddWithValue("@Description", _Description);
				cm.Parameters.AddWithValue("@Remarks", _Remarks);
				cm.Parameters.AddWithValue("@CategoryId", _CategoryId);
				cm.Parameters.AddWithValue("@Custom1", _Custom1);
				cm.Parameters.AddWithValue("@Custom2", _Custom2);
				cm.Parameters.AddWithValue("@Custom3", _Custom3);
				cm.Parameters.AddWithValue("@Custom4", _Custom4);
				cm.Parameters.AddWithValue("@Custom5", _Custom5);
				cm.Parameters.AddWithValue("@Cost", _Cost);
				cm.Parameters.AddWithValue("@Uom", _Uom);
				cm.Parameters.AddWithValue("@DefaultVendorId", _DefaultVendorId);
				cm.Parameters.AddWithValue("@IsSellable", _IsSellable);
				cm.Parameters.AddWithValue("@IsPurchaseable", _IsPurchaseable);
				cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
				cm.Parameters.AddWithValue("@LastPurchasePrice", _LastPurchasePrice);
				cm.Parameters.AddWithValue("@DateIntroduced", _DateIntroduced == null ? _DateIntroduced as object : _DateIntroduced.Value.DBValue);
				cm.Parameters.AddWithValue("@DateUpdated", _DateUpdated == null ? _DateUpdated as object : _DateUpdated.Value.DBValue);
				cm.Parameters.AddWithValue("@IsActive", _IsActive);
				cm.Parameters.AddWithValue("@Custom6", _Custom6);
				cm.Parameters.AddWithValue("@Custom7", _Custom7);
				cm.Parameters.AddWithValue("@Custom8", _Custom8);
				cm.Parameters.AddWithValue("@Custom9", _Custom9);
				cm.Parameters.AddWithValue("@Custom10", _Custom10);

				SqlParameter param;

				param = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);

				param = new SqlParameter("@newVersion", SqlDbType.Int);
				param.Direction = ParameterDirection.Output;
				cm.Parameters.Add(param);


				cm.ExecuteNonQuery();


				// The new timestamp replaces the old one, so the next update sends the value this
				// save produced.
				_Timestamp = ((byte[])(cm.Parameters["@newTimestamp"].Value));
				_LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);
				_Version = (int)cm.Parameters["@newVersion"].Value;
			}
			
			this._ServicePriceList.Update(this, cn);
			this._ServiceVendorItemList.Update(this, cn);
			this._ServiceAttachmentList.Update(this, cn);
			
			DoAfterSaveServer(cn);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deletes by the current id, using the same path as the static DeleteService.
			DataPortal_Delete(new Criteria(_ServiceId));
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
				else if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException);
				else
					throw new ServerReturnedException(ex.Message, ex);
			}
		}
		
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection cn = cm.Connection;
				DataPortal_DeleteBody(criteria, cn);
			}
		}	
		
		/// <summary>
		/// Runs only the parent delete procedure; no child list or attachment code is called here.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Service_Delete";
				cm.Parameters.AddWithValue("@ServiceId", criteria.Id);
				cm.ExecuteNonQuery();
			}
		}
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			public int Id
			{
				get { return _id; }
			}
			
			protected int _version = -1;
	
			public Criteria(int id) : base(typeof(Service))
			{
				_id = id;
			}
			
			public int Version
			{
				get { return _version; }
			}
	
			public Criteria(int id, int version) : base(typeof(Service))
			{
				_id = id;
				_version = version;
			}		
				
		}
		
		#endregion
		
	}
}
